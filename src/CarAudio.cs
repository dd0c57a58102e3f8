using UnityEngine;

/// <summary>
/// Engine, skid and crash sounds driven by PlayerController speed and the Car state flags.
/// </summary>
[RequireComponent(typeof(PlayerController))]
public class CarAudio : MonoBehaviour {

	//sons moteurs
	public AudioClip MotSmallCrois;
	public AudioClip MotMedCrois;
	public AudioClip MotBigCrois;

	public AudioClip skidClip;
	public AudioClip crashClip;
	public AudioClip crashClipFum;
	public float pitchMultiplier = 1f;
	public float lowPitchMin = 1f;
	public float lowPitchMax = 6f;
	public float highPitchMultiplier = 0.25f;
	public float maxRolloffDistance = 500f;
	public float dopplerLevel = 1f;
	public bool useDoppler = true;
	
	private AudioSource highAccel;
	private AudioSource skidSource;
	private AudioSource crashSource;
	private AudioSource crashSourceFum;

	public bool playCrash;
	private bool startedSound = false;
	
	private Car car;
	private PlayerController carController;
	
	
	private string getBruit;
	private GameObject soundcrash;
	public GameObject soncrashGame;
	
	


	// Start the engine sound.
	void StartSound() {

	// Get references to the other parts of the vehicle. 
		carController = GetComponent<PlayerController>();
		car = GetComponent<Car>();
		
		// jaugeSound 1, 2 or 3 picks the engine clip; any other value leaves highAccel null and
		// Update then throws.
		if(car.jaugeSound == 1)
		highAccel = SetUpEngineAudioSource(MotSmallCrois);
		else if(car.jaugeSound == 2)
		highAccel = SetUpEngineAudioSource(MotMedCrois);
		else if(car.jaugeSound == 3)
		highAccel = SetUpEngineAudioSource(MotBigCrois);
		skidSource = SetUpEngineAudioSource(skidClip);
		// The crash sound is a separate instance, silenced until a crash.
		soundcrash = Instantiate(soncrashGame) as GameObject;
		soundcrash.GetComponent<AudioSource>().volume = 0;
		crashSourceFum = SetUpEngineAudioSource(crashClipFum);
		getBruit = PlayerPrefs.GetString("bruitage");
		
	
			// Sound effects are on when "bruitage" is "oui" or not yet set.
			if (PlayerPrefs.GetString("bruitage") == "oui" || !PlayerPrefs.HasKey ("bruitage"))
			{
				
				startedSound = true;
			}
			else
			startedSound = false;
	}

	// Stop the sound.
	public void StopSound() {
		// Get all the sounds on this GameObject and destroy them.
		foreach (AudioSource source in GetComponents<AudioSource>())
		{
			Destroy(source);
		}
		startedSound = false;
	}

	public void MuteSound(){
		// Get all the sounds on this GameObject and disable them.
		foreach (AudioSource source in GetComponents<AudioSource>())
		{
			source.enabled = false;
		}	

	}
	public void DeMuteSound(){
		// Get all the sounds on this GameObject and enable them.
		foreach (AudioSource source in GetComponents<AudioSource>())
		{
			source.enabled = true;
		}	

	}

	void Start() {
		// Start the sound when the scene is loaded.
		StartSound();
	}

	void Update() {
		// Rechecked every frame, so turning effects off stops pitch updates.
		if(getBruit == "non" && getBruit != null)
		{
		startedSound = false;
		}
		// If the sound has started, calculate the pitch and tone of the sound from the speed, and 
		// the input of the vehicle.
		if(startedSound)
		{
			// For the pitch, we lerp the speed between the lowPitchMin and lowPitchMax
			// values. Note that these have defaults so there's no need to edit them now, but they allow
			// tweaking if you so desire.
			float pitch = ULerp(lowPitchMin, lowPitchMax, carController.coefSpeed / 10);
			
			// Set the maximum bound for the pitch in order to get rid of annoying low-frequency noises.
			pitch = Mathf.Min(lowPitchMax, pitch);

			// Do the same for the acceleration.
			if(car.isAccelerating || car.isDecelerating){
				
				// Once the crash has played, engine and skid updates stop for good.
				if(!playCrash)
				{
				// Set the skidSource's volume to 0 because we can't be skidding in a straight line.
				skidSource.volume = 0.0f;

				// Now play with the pitch, volume, and doppler.
				highAccel.pitch = (pitch * pitchMultiplier) * highPitchMultiplier;
				highAccel.dopplerLevel = useDoppler ? dopplerLevel : 0;
				highAccel.volume = 0.7f;
				}
			}
			
			// Play skidding when the vehicle is braking.
			if(car.isBracking && !playCrash){

				// Disable the acceleration noises since we can't accelerate and skid at the same
				// time.
				highAccel.volume = 0.0f;

				// Allow the skidding sound to be heard above the background noises.
				skidSource.volume = 0.6f;

				// Do some silly pitch changes.
				highAccel.pitch = (pitch * pitchMultiplier) * highPitchMultiplier;
				// coefAccel is clamped to 0..1 by Mathf.Lerp, giving a skid pitch of 0.8 to 1.3.
				skidSource.pitch = Mathf.Lerp(0.8f, 1.3f, carController.coefAccel);

				// More doppler for the new skidding sounds.
				skidSource.dopplerLevel = useDoppler ? dopplerLevel : 0;
			}
			// playCrash makes the crash sound play only once.
			if(car.isDead && !playCrash)
			{
				
				car.isDecelerating = false;
				highAccel.volume = 0;
				skidSource.volume = 0;
				crashSourceFum.volume = 0.5f;
				soundcrash.GetComponent<AudioSource>().volume = 0.45f;
				soundcrash.GetComponent<AudioSource>().Play();
				
				playCrash = true;
			}
		}
	}

	private AudioSource SetUpEngineAudioSource(AudioClip clip) {
		// Create a new audio source component on the game object to play the sound.
		AudioSource source = gameObject.AddComponent<AudioSource>();

		// Set the clip.
		source.clip = clip;

		// Turn off the volume.
		source.volume = 0.0f;

		// Make it loop.
		source.loop = true;

		// Randomise where in the clip the source starts playing at.
		source.time = Random.Range(0f, clip.length);
		source.Play();

		// Define some more options for falloff, etc.
		source.minDistance = 5.0f;
		source.maxDistance = maxRolloffDistance;
		// Doppler starts off; Update turns it on per source when useDoppler is set.
		source.dopplerLevel = 0.0f;
		return source;
	}


	// Unclamped versions of Lerp and Inverse Lerp, to make sure we can set bounds on pitch.
	float ULerp(float from, float to, float value) {
		return (1.0f - value) * from + value * to;
	}

	float UInverseLerp(float from, float to, float value) {
		return (value - from) / (to - from);
	}

}
