// Stands in for UnitySerializer, the byte serializer that CloudSaveManager uses for its cloud save.
// Small working replacement: values are written as little-endian floats to a byte list and read
// back in the same order.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnitySerializer
{
	List<byte> bytes = new List<byte>();
	int readPosition;

	public UnitySerializer()
	{
	}

	public UnitySerializer(byte[] data)
	{
		bytes.AddRange(data);
	}

	public byte[] ByteArray
	{
		get { return bytes.ToArray(); }
	}

	public void Serialize(Vector2 value)
	{
		writeFloat(value.x);
		writeFloat(value.y);
	}

	public Vector2 DeserializeVector2()
	{
		float x = readFloat();
		float y = readFloat();
		return new Vector2(x, y);
	}

	void writeFloat(float value)
	{
		byte[] b = BitConverter.GetBytes(value);
		if(!BitConverter.IsLittleEndian)
			Array.Reverse(b);
		bytes.AddRange(b);
	}

	float readFloat()
	{
		byte[] b = bytes.GetRange(readPosition, 4).ToArray();
		readPosition += 4;
		if(!BitConverter.IsLittleEndian)
			Array.Reverse(b);
		return BitConverter.ToSingle(b, 0);
	}
}
