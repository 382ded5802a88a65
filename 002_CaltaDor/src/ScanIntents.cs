/// <summary>
/// Holds one public string constant that other code can reference by class name; the parameterless
/// constructor does nothing.
/// </summary>
public class ScanIntents
{
	public ScanIntents()
	{
	}

    public const string ScannedIntentAction = "fi.symeria.SYMERIA_CODER_SCANNED";
}
