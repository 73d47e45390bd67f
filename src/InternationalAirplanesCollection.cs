/// <summary>The collection of airplanes on the international airports map that an airplane's
/// <see cref="InternationalAirplaneProperties"/> belongs to.</summary>
public class InternationalAirplanesCollection
{
}
