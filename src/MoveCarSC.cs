/// <summary>
/// MoveCar under the name the SC traffic (tag carSecLaneSC) is looked up by.
/// </summary>
public class MoveCarSC : MoveCar {
}
