/// <summary>
/// Empty internal class with no members, holding no state or behavior.
/// </summary>
internal class LeadboltSupport{
}
