namespace Zalvotia.Lantavia.Electric.Localization;

/// <summary>
/// The module's texts, in Localization/Electric/en.json.
/// </summary>
public class ElectricResource;
