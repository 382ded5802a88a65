/*
 * Holds the string keys that message senders and subscribers must share; only each constant's
 * value matters, not its name.
 */
using Xamarin.Essentials;

public class MessageNames
{
    public const string TitleBarActionButtonClicked = "TitleBarActionButtonClicked";
    /// <summary>
    /// Has the same value as TitleBarActionButtonClicked, so both constants address the same
    /// message.
    /// </summary>
    public const string TitleBarActionButtonClickedAlias = "TitleBarActionButtonClicked";

    /// <summary>
    /// Some values differ from their names, such as "SelectFileFromFileExplorer" here and the
    /// uppercase "ON" and "OFF" below; matching on these strings is case-sensitive.
    /// </summary>
    public const string SelectFileFromExplorer = "SelectFileFromFileExplorer";
    public const string SelectConfigurationFile = "SelectConfigurationCFGFile";
    public const string ShowDisplayAlert = "ShowDisplayAlert";
    public const string AddToLog = "AddToLog";
    public const string ChangeFileSelectedText = "ChangeFileSelectedText";
    public const string FileTransferProgressBar = "FileTransferProgressBar";

    // sliders
    public const string SliderTemplateValueChanged = "SliderTemplateValueChanged";

    public const string SliderTemplateDisabled = "SliderTemplateDisabled";


    public const string ConfigurationFileSelected = "ConfigurationFileSelected";

    public const string TitleBarDeleteButtonClicked = "TitleBarDeleteButtonClicked";

    



    public const string TamperLiveValue = "TamperLiveValue";
    public const string ScannedReader = "ScannedReader";
    public const string TurnOnScanning = "TurnONScanning";
    public const string SignalOff = "SignalOFF";
    public const string TurnOffBluetooth = "TurnOFFBluetooth";

}
