/*
 * Describes a configuration file shown in a list, with its path, creation time and a card
 * background color taken from application resources, and deletes the file on disk through the
 * Android Java file API.
 */
using System;
using System.IO;
using Xamarin.Forms;

public class ConfigurationFile
{
    private string _fileName;
    private string _filePath;
    private DateTime _TOC;
    private Color _backgroundColor;

    public string FileName { get => _fileName; set => _fileName = value; }

    public string FilePath { get => _filePath; set => _filePath = value; }

    public DateTime TimeOfCreation { get => _TOC; set => _TOC = value; }

    public Color BackgroundColor { get => _backgroundColor; internal set => _backgroundColor = value; }

    public ConfigurationFile()
    {
        object resource;

        Application.Current.Resources.TryGetValue($"configurations_list_page_card_background_color", out resource);

        this.BackgroundColor = (Color)resource;

    }

    
    /// <summary>
    /// Failures are caught and only written to the console, so callers cannot tell whether the
    /// delete succeeded.
    /// </summary>
    public void DeleteFile()
    {
        try
        {
            Java.IO.File file = new Java.IO.File(this.FilePath);

            if (file.Exists())
            {
                file.Delete();

            }
        }
        catch (Exception ex)
        { 
            System.Console.WriteLine("TEST1: {0}", "DELETING FILE FAILED: " + ex);
        }

    }
}
