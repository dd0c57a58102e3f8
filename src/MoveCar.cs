/// <summary>
/// The second-lane traffic mover: MoveCarSC under the name that the second-lane scripts look it up
/// by. Every traffic car carries MoveCar, so both names find it.
/// </summary>
public class MoveCar : MoveCarSC {
}
