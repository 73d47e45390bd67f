/// <summary>The component on the airplane's fuel receiver object.</summary>
public class FuelReceiverController : PropertiesCache
{
}
