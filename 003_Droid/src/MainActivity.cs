using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Xamarin.Forms;
using Android;
using System.Collections.Generic;
using System.Text;
using Plugin.CurrentActivity;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.Database;
using FFImageLoading.Forms.Platform;
using Resource = CaltaDor.Droid.Resource;
using CaltaDor;

[Activity(Label = "Mobile Coder",
		  Icon = "@mipmap/icon",
		  Theme = "@style/MainTheme",
		  ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize,
		  MainLauncher = true,
		  ScreenOrientation = ScreenOrientation.Portrait)]
//Create or process a link.
[IntentFilter(new string[] {"android.intent.action.VIEW"},
		  Categories = new string[] { "android.intent.category.DEFAULT","android.intent.category.BROWSABLE" },
		  DataScheme = "idescoder")]
public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
{
	static readonly int PickQrImageRequestCode = 1000;
	static readonly int PickFirmwareFileRequestCode = 3456;
	static readonly int PickConfigurationFileRequestCode = 2000;
	Android.Graphics.Bitmap bitmapQr;
	public bool IsAboutPage;
	public bool IsQrCodesListPage;
	public bool IsConfigurationsListPage;
	QrCodeListViewModel galleryScanRequest;
	ScanResultReceiver scanResultReceiver;
	NfcStateReceiver nfcStateReceiver;

	//Gets the file path from Uri
	string GetPathFromUri(Android.Net.Uri uri)
	{

		bool isKitKat = Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat;

		if (isKitKat && Android.Provider.DocumentsContract.IsDocumentUri(this, uri))
		{
			//Check which content data uri we are inspecting
			if (IsExternalStorageDocument(uri))
			{
				string docId = Android.Provider.DocumentsContract.GetDocumentId(uri);
				string[] split = docId.Split(new char[] { ':' });
				string docType = split[0];

				// Only the primary volume maps to ExternalStorageDirectory. For any other volume,
				// such as an SD card, no path is built and null is returned.
				if (!"primary".Equals(docType, StringComparison.OrdinalIgnoreCase))
				{
					return null;
				}

				//Since the data is in external storage we make a storage directory object to store the file path
				var externalStorageDirectory = Android.OS.Environment.ExternalStorageDirectory;
				string storageDirectory = null;
				if (externalStorageDirectory != null)
				{
					storageDirectory = externalStorageDirectory.ToString();
				}
				// For example, docId "primary:Download/a.bin" gives "<external
				// storage>/Download/a.bin". If docId has no ':', split[1] throws.
				string fullFilePath = storageDirectory + "/" + split[1];
				return fullFilePath;
			}
			else if (IsDownloadsDocument(uri))
			{
				try
				{
					//This gets the directory of the downloads folder
					//Here we have all of the files that were downloaded to this android device
					string docId = Android.Provider.DocumentsContract.GetDocumentId(uri);
					// long.Parse throws on document ids that are not numbers, such as "raw:..." or
					// "msf:...". The catch then falls back to the raw uri path.
					Android.Net.Uri contentUriDownload = ContentUris.WithAppendedId(Android.Net.Uri.Parse("content://downloads/public_downloads"), long.Parse(docId));
					string docPath = GetDataColumn(this, contentUriDownload, null, null);

					return docPath;
				}
				catch
				{
					return uri.Path;
				}

			}
			else if (IsMediaDocument(uri))
			{
				//This will get us to the image media data
				string docId = Android.Provider.DocumentsContract.GetDocumentId(uri);
				string[] split = docId.Split(new char[] { ':' });
				string docType = split[0];
				Android.Net.Uri contentUriData = null;

				// Any other docType leaves contentUriData null, so GetDataColumn queries a null
				// uri, swallows the error and returns null.
				switch(docType)
				{
					case "image":
						contentUriData = Android.Provider.MediaStore.Images.Media.ExternalContentUri;
						break;
					case "video":
						contentUriData = Android.Provider.MediaStore.Video.Media.ExternalContentUri;
						break;
					case "audio":
						contentUriData = Android.Provider.MediaStore.Audio.Media.ExternalContentUri;
						break;
				}

				return GetDataColumn(this, contentUriData, "_id=?", new string[] { split[1] });
			}
		}
		else
		{
			if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
			{
				if(IsGooglePhotosUri(uri))
				{
					// For Google Photos uris the last path segment is returned as the "path". It
					// is used only to get a file name.
					return uri.LastPathSegment;
				}

				return GetDataColumn(this, uri, null, null);
			}
			if ("file".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
			{
				return uri.Path;
			}
		}
		return null;
	}

	// Returns the "_data" column of the first row, or null when there is no cursor, no row, or the
	// query throws. The cursor is always closed.
	public static string GetDataColumn(Context context, Android.Net.Uri uri, string selection, string[] selectionArgs)
	{
		ICursor cursor = null;
		string column = "_data";
		string[] projection = { column };

		try
		{
			cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);

			if (cursor != null && cursor.MoveToFirst())
			{
				var columnIndex = cursor.GetColumnIndexOrThrow(column);
				return cursor.GetString(columnIndex);
			}
		}
		catch
		{

		}
		finally
		{
			if (cursor != null)
				cursor.Close();
		}
		return null;
	}

	public static bool IsGooglePhotosUri(Android.Net.Uri uri)
	{
		return "com.google.android.apps.photos.content".Equals(uri.Authority);
	}

	public static bool IsMediaDocument(Android.Net.Uri uri)
	{
		return "com.android.providers.media.documents".Equals(uri.Authority);
	}

	public static bool IsDownloadsDocument(Android.Net.Uri uri)
	{
		return "com.android.providers.downloads.documents".Equals(uri.Authority);
	}

	public static bool IsExternalStorageDocument(Android.Net.Uri uri)
	{
		return "com.android.externalstorage.documents".Equals(uri.Authority);
	}

	// Get only file name from file path
	public string GetFileName(string filePath)
	{
		// A null path, meaning it could not be resolved, gives the name "unknown", which fails
		// both the ".bin" and ".cfg" checks.
		if (filePath == null)
			return "unknown";
		// For example, "/storage/emulated/0/Download/x.cfg" gives "x.cfg". A string with no '/' is
		// returned whole.
		return (filePath.Substring(filePath.LastIndexOf("/") + 1));
	}

	protected override void OnCreate(Bundle savedInstanceState)
	{
		// FFImageLoading is set up before base.OnCreate and LoadApplication so cached image views
		// can be rendered from the first page onward.
		CachedImageRenderer.Init(true);

		TabLayoutResource = Resource.Layout.Tabbar;
		ToolbarResource = Resource.Layout.Toolbar;
		base.OnCreate(savedInstanceState);

		// CrossCurrentActivity has to be set up before the current Activity's Window is read from
		// it below.
		CrossCurrentActivity.Current.Init(this, savedInstanceState);
		global::Xamarin.Forms.Forms.SetFlags("CollectionView_Experimental");
		Xamarin.Essentials.Platform.Init(this, savedInstanceState);
		global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
		LoadApplication(new App());
		
		Window window = CrossCurrentActivity.Current.Activity.Window;
		window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;

		if (Intent != null)
		{
			if (Intent.DataString != null)
			{
				try
				{
					// The start page is set before the message goes out, so that the page which
					// handles "QRCodePickedFromGallery" exists when the link text arrives.
					Xamarin.Forms.Application.Current.MainPage = new AppShell();
					MessagingCenter.Send(Intent.DataString, "QRCodePickedFromGallery");
				}
				catch
				{

				}
			}
		}

		scanResultReceiver = new ScanResultReceiver();
		RegisterReceiver(scanResultReceiver, new IntentFilter(ScanIntents.ScannedIntentAction));

		MessagingCenter.Subscribe<string>(this, "SelectFileFromFileExplorer", (sender) => {
			SelectFirmwareBinFile(sender);
		}, null);

		MessagingCenter.Subscribe<string>(this, "SelectConfigurationCFGFile", (sender) => {
			SelectConfigurationCFGFile(sender);
		}, null);

		MessagingCenter.Subscribe<QrCodeListViewModel>(this, "ScanQrCodeFromGallery", (sender) => {
			PickQrCodeFromGallery(sender);
		}, null);

		MessagingCenter.Subscribe<string>(this, "IsAboutPage", (sender) => {
			SetAboutPageStatus(sender);
		}, null);

		MessagingCenter.Subscribe<string>(this, "IsQRCodesListPage", (sender) => {
			SetQrCodesListPageStatus(sender);
		}, null);

		MessagingCenter.Subscribe<string>(this, "IsConfigurationsListPage", (sender) => {
			SetConfigurationsListPageStatus(sender);
		}, null);

		//check Nfc adapter 
		MessagingCenter.Send<string, bool>("", "NfcAdapterStatus", GetNfcAdapterStatus());

		//Register receiver to detect when nfc changes OFF - ON in device settings and send it to pages
		IntentFilter filter = new IntentFilter(NfcAdapter.ActionAdapterStateChanged);
		// Unregistered in OnDestroy, like scanResultReceiver.
		nfcStateReceiver = new NfcStateReceiver();
		RegisterReceiver(nfcStateReceiver, filter);
	}

	

	#region Nfc and tag data

	const int TransferBlockSize = 128;

	// Tags reach this activity only while it is in front: foreground dispatch on resume, off on pause.
	protected override void OnResume()
	{
		base.OnResume();
		PendingIntent pending = PendingIntent.GetActivity(this, 0, new Intent(this, GetType()).AddFlags(ActivityFlags.SingleTop), PendingIntentFlags.Mutable);
		NfcAdapter.GetDefaultAdapter(this)?.EnableForegroundDispatch(this, pending, null, null);
	}

	protected override void OnPause()
	{
		base.OnPause();
		NfcAdapter.GetDefaultAdapter(this)?.DisableForegroundDispatch(this);
	}

	// A reader's tag reaches the activity in front. The NFC mode set by the pages says what is done
	// with it: 1 read the reader, 2 write the configuration, 3 transfer the chosen file, 4 read the
	// live tamper value. NfcMode() answers at most once every 3 s, so a tag held on is read once.
	protected override void OnNewIntent(Intent intent)
	{
		base.OnNewIntent(intent);
		Tag tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
		if (tag == null)
			return;

		INfcSession nfcSession = DependencyService.Get<INfcSession>();
		switch (nfcSession.NfcMode())
		{
			case 1:
				ReadReader(tag);
				break;
			case 2:
				WriteConfiguration(tag, nfcSession.Configuration());
				break;
			case 3:
				TransferFile(tag, nfcSession.FileUri());
				break;
			case 4:
				ReadTamperLiveValue(tag);
				break;
		}
	}

	// The reader's text records: serial number, firmware version, state (ProtocolPacket JSON), live
	// tamper value; what the app writes follows them.
	static List<string> ReadRecords(Tag tag)
	{
		Ndef ndef = Ndef.Get(tag);
		ndef.Connect();
		try
		{
			var records = new List<string>();
			foreach (NdefRecord record in ndef.NdefMessage.GetRecords())
			{
				byte[] payload = record.GetPayload();
				int languageLength = payload[0] & 0x3F;
				records.Add(Encoding.UTF8.GetString(payload, 1 + languageLength, payload.Length - 1 - languageLength));
			}
			return records;
		}
		finally
		{
			ndef.Close();
		}
	}

	static void WriteRecords(Tag tag, List<string> records)
	{
		Ndef ndef = Ndef.Get(tag);
		ndef.Connect();
		try
		{
			ndef.WriteNdefMessage(new NdefMessage(records.ConvertAll(text => NdefRecord.CreateTextRecord("en", text)).ToArray()));
		}
		finally
		{
			ndef.Close();
		}
	}

	async void ReadReader(Tag tag)
	{
		try
		{
			List<string> records = await System.Threading.Tasks.Task.Run(() => ReadRecords(tag));
			ProtocolPacket state = Newtonsoft.Json.JsonConvert.DeserializeObject<ProtocolPacket>(records[2]);
			DependencyService.Get<INfcSession>().SetConfiguration(state);
			await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new CaltaDor.Views.ReaderInfoPage((records[0], records[1], state)));
		}
		catch
		{
			MessagingCenter.Send("", "ShowConnectionerror");
		}
	}

	// The configuration goes to the reader in the bytes AccountStore.Serialize makes, as hex text
	// after the reader's own records.
	async void WriteConfiguration(Tag tag, ProtocolPacket configuration)
	{
		try
		{
			byte[] bytes = DependencyService.Get<IDataStore<ProtocolPacket>>().Serialize(configuration);
			await System.Threading.Tasks.Task.Run(() =>
			{
				List<string> records = ReadRecords(tag).GetRange(0, 4);
				records.Add(BitConverter.ToString(bytes).Replace("-", ""));
				WriteRecords(tag, records);
			});
			MessagingCenter.Send("", "NFCGetConfiguration");
			MessagingCenter.Send("", "ShowReaderConfigured");
		}
		catch
		{
			MessagingCenter.Send("", "ShowConnectionerror");
		}
	}

	// The chosen file goes to the reader block by block. Each block reports the fraction done, the
	// first (0) before the tag is touched; a lost tag ends the transfer without a word, and the
	// page's watchdog, started by the first report, reports it.
	async void TransferFile(Tag tag, Android.Net.Uri file)
	{
		try
		{
			byte[] bytes = ReadUriBytes(file);
			MessagingCenter.Send("0", "FileTransferProgressBar");
			List<string> records = await System.Threading.Tasks.Task.Run(() => ReadRecords(tag).GetRange(0, 4));
			MessagingCenter.Send(((int)ResultCodes.ResultCode.Writing).ToString(), "AddToLog");
			for (int offset = 0; offset < bytes.Length; offset += TransferBlockSize)
			{
				int count = Math.Min(TransferBlockSize, bytes.Length - offset);
				records.Add(BitConverter.ToString(bytes, offset, count).Replace("-", ""));
				await System.Threading.Tasks.Task.Run(() => WriteRecords(tag, records));
				MessagingCenter.Send(((float)(offset + count) / bytes.Length).ToString(), "FileTransferProgressBar");
			}
			MessagingCenter.Send(((int)ResultCodes.ResultCode.Done).ToString(), "AddToLog");
			MessagingCenter.Send("File transferred.", "ShowDisplayAlert");
		}
		catch (Exception)
		{
		}
	}

	async void ReadTamperLiveValue(Tag tag)
	{
		try
		{
			List<string> records = await System.Threading.Tasks.Task.Run(() => ReadRecords(tag));
			MessagingCenter.Send(records[3], "TamperLiveValue");
		}
		catch
		{
			MessagingCenter.Send("", "ShowConnectionerror");
		}
	}

	protected override void OnDestroy()
	{
		try
		{
			UnregisterReceiver(scanResultReceiver);
			UnregisterReceiver(nfcStateReceiver);
		}
		catch
		{

		}
		base.OnDestroy();
	}

	// Every touch anywhere in the app first asks the pages to hide their info buttons.
	public override bool DispatchTouchEvent(MotionEvent ev)
	{

		MessagingCenter.Send("", "HideInfoButtons");

		return base.DispatchTouchEvent(ev);
	}

	// Returns true only when an adapter exists and is enabled. Otherwise the user is told why,
	// then false is returned.
	bool GetNfcAdapterStatus()
	{

		NfcAdapter nfcAdapter = NfcAdapter.GetDefaultAdapter(this);

		if (nfcAdapter != null)
		{
			if (nfcAdapter.IsEnabled) //Turn On this for checking NFC - ON or OFF
			{
				return true;
			}
			else
			{
				MessagingCenter.Send("", "ShowNfcOffPopup");
				Toast.MakeText(Android.App.Application.Context, "Turn on NFC.", ToastLength.Long).Show();
				return false;
			}
		}
		else
		{
			Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Nfc configuration disabled", "This phone has no nfc.", "OK");
			return false;
		}
	}

	private string DecodeQrCode()
	{
		string resultContentText = "blank";
		ZXing.BitmapLuminanceSource bitmapLuminance = new ZXing.BitmapLuminanceSource(bitmapQr);
		ZXing.Common.HybridBinarizer hybridBinarizer = new ZXing.Common.HybridBinarizer(bitmapLuminance);
		ZXing.BinaryBitmap binaryBitmap = new ZXing.BinaryBitmap(hybridBinarizer);

		ZXing.MultiFormatReader multiFormatReader = new ZXing.MultiFormatReader();
		try
		{
			ZXing.Result result = multiFormatReader.decode(binaryBitmap);
			resultContentText = result.Text;
		}
		catch (Exception)
		{
			// When no code is found the result is null, and nothing is sent on as QR content.
			resultContentText = null;
		}
		return resultContentText;
	}

	#endregion

	// The three list and about pages go back to AppShell instead of closing the activity. Their
	// flags are set by the pages through MessagingCenter.
	public override void OnBackPressed()
	{
		if (IsAboutPage)
		{
			Xamarin.Forms.Application.Current.MainPage = new AppShell();
		}
		else if (IsQrCodesListPage)
		{
			Xamarin.Forms.Application.Current.MainPage = new AppShell();
		}
		else if (IsConfigurationsListPage)
		{
			Xamarin.Forms.Application.Current.MainPage = new AppShell();
		}
		else
		{
			base.OnBackPressed();
		}
	}


	#region Picking image & files from storage

	protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
	{
		if (requestCode == PickQrImageRequestCode)
		{
			if ((resultCode == Result.Ok) && (data != null))
			{
				//Gets the file image uri path
				Android.Net.Uri dataUri = data.Data;

				//Check which android version
				if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.P)
				{
					var source = Android.Graphics.ImageDecoder.CreateSource(ContentResolver, dataUri);
					// The decoded bitmap is copied into a mutable RgbaF16 bitmap because ZXing's
					// BitmapLuminanceSource needs to read the pixels, and the ImageDecoder output
					// may be a hardware bitmap that cannot be read that way.
					bitmapQr = Android.Graphics.ImageDecoder.DecodeBitmap(source).Copy(Android.Graphics.Bitmap.Config.RgbaF16, true);
				}
				else
				{
					bitmapQr = Android.Provider.MediaStore.Images.Media.GetBitmap(this.ContentResolver, dataUri);
				}

				string qrCodeText = DecodeQrCode();
				Xamarin.Forms.Application.Current.MainPage = new AppShell();
				if (qrCodeText != null)
					MessagingCenter.Send<string>(qrCodeText, "QRCodePickedFromGallery");
				return;
			}
		}

		if (requestCode == PickFirmwareFileRequestCode)
		{
			if ((resultCode == Result.Ok) && (data != null))
			{
				Android.Net.Uri dataUri = data.Data;

				long fileLength;
				// The size comes from the file descriptor because a content uri has no usable file
				// path for FileInfo.
				using (ParcelFileDescriptor pfDescriptor = ContentResolver.OpenFileDescriptor(dataUri, "r"))
				{
					fileLength = pfDescriptor.StatSize;
				}

				//Reading a copy of the file is required in android because the original one cannot be opened directly
				string fileName = GetFileName(GetPathFromUri(dataUri));
				// Files picked through the document picker can come back with a name containing
				// "msf:" instead of the real file name, so those names are accepted here even
				// though the extension cannot be checked.
				if (fileName.EndsWith(".bin") || fileName.Contains("msf:"))
				{
					MemoryStream file = new MemoryStream(ReadUriBytes(dataUri));
					this.SaveStreamToFile(fileName, file, "/Firmware files");
					MessagingCenter.Send("File selected. Size: " + fileLength + " bytes.", "ConfigurationFileSelected");

					// The uri is stored after the local copy is written, so the storage service
					// always has a copy on disk to go with it.
					DependencyService.Get<INfcSession>().SetFileUri(dataUri);
					DependencyService.Get<INfcSession>().SetNfcMode(3);
					return;
				}

				ShowWrongFileToast("bin");
				return;
			}
		}

		if (requestCode == PickConfigurationFileRequestCode)
		{
			if ((resultCode == Result.Ok) && (data != null))
			{
				Android.Net.Uri dataUri = data.Data;

				long fileLength;
				using (ParcelFileDescriptor pfDescriptor = ContentResolver.OpenFileDescriptor(dataUri, "r"))
				{
					fileLength = pfDescriptor.StatSize;
				}

				//Reading a copy of the file is required in android because the original one cannot be opened directly
				string fileName = GetFileName(GetPathFromUri(dataUri));
				// Same rule as for firmware: a ".cfg" name passes, and so does an "msf:" name
				// whose extension cannot be seen.
				if (fileName.EndsWith(".cfg") || fileName.Contains("msf:"))
				{
					MemoryStream file = new MemoryStream(ReadUriBytes(dataUri));
					this.SaveStreamToFile(fileName, file, "/Configuration files");
					MessagingCenter.Send("File selected. Size: " + fileLength + " bytes.", "ConfigurationFileSelected");

					DependencyService.Get<INfcSession>().SetFileUri(dataUri);
					DependencyService.Get<INfcSession>().SetNfcMode(3);
					return;
				}

				ShowWrongFileToast("cfg");
			}
		}
	}


	#region Copy file
	/// <summary>
	/// Stores a copy of the file in a folder of the app's external files directory
	/// </summary>
	/// <param name="fileName">file name of the copy</param>
	/// <param name="file">file content</param>
	/// <param name="folderName">Destination folder</param> 
	public void SaveStreamToFile(string fileName, MemoryStream file, string folderName)
	{
		try
		{
			Android.Content.Context context = Android.App.Application.Context;
			var dir = context.GetExternalFilesDir("").Path;

			// Mkdir creates only the last folder and returns false if it already exists.
			// GetExternalFilesDir has already created the parent.
			var folder = new Java.IO.File(dir + folderName);
			folder.Mkdir();
			var copy = new Java.IO.File(folder, fileName);
			// An older copy with the same name is removed first, so the new copy replaces it.
			if (copy.Exists())
			{
				copy.Delete();
			}

			//Writes the copied byte array into the newly created file
			var output = new Java.IO.FileOutputStream(copy);
			output.Write(file.ToArray());
			output.Flush();
			output.Close();
		}
		catch
		{

		}
	}

	public byte[] ReadUriBytes(Android.Net.Uri uri)
	{
		// The whole content is held in memory, so its size is limited by available memory.
		using Stream stream = ContentResolver.OpenInputStream(uri);
		byte[] bytes;
		using (var ms = new MemoryStream())
		{
			stream.CopyTo(ms);
			bytes = ms.ToArray();
		}
		return bytes;
	}

	// Tries several deletion routes in turn and stops at the first one that works. Every failure
	// is only logged, never thrown.
	public void DeleteFileAtPath(string filePath)
	{
		try
		{
			Java.IO.File file = new Java.IO.File(filePath);
			if (!file.Exists())
			{
				return;
			}

			if (file.Delete())
			{
				Console.WriteLine("TEST1: File deleted successfully");
				return;
			}

			Console.WriteLine("TEST1: File NOT deleted - trying again with CanonicalFile");
			if (file.Exists())
			{
				if (file.CanonicalFile.Delete())
				{
					Console.WriteLine("TEST1: File deleted successfully");
					return;
				}
			}

			Console.WriteLine("TEST1: File NOT deleted - trying again with AbsoluteFile");
			if (file.Exists())
			{
				if (file.AbsoluteFile.Delete())
				{
					Console.WriteLine("TEST1: File deleted successfully");
					return;
				}
			}

			Console.WriteLine("TEST1: File NOT deleted - trying again with File.Delete()");
			System.IO.File.Delete(filePath);
			if (file.Exists())
			{
				Console.WriteLine("TEST1: File NOT deleted");
			}
			else
			{
				Console.WriteLine("TEST1: File deleted successfully");
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine("TEST1: DELETING FILE FAILED: " + ex.ToString());
		}
	}
	#endregion


	#endregion

	public void ShowWrongFileToast(string fileType)
	{
		LayoutInflater inflater = LayoutInflater.From(Android.App.Application.Context);
		Android.Views.View layout;
		// Any value other than "cfg" shows the firmware (bin) notice.
		if (fileType == "cfg")
		{
			layout = inflater.Inflate(Resource.Layout.notification, null);
		}
		else
		{
			layout = inflater.Inflate(Resource.Layout.notification2, null);
		}

		var toast = new Toast(Android.App.Application.Context);
		toast.View = layout;
		toast.Duration = ToastLength.Long;
		toast.SetGravity(GravityFlags.Bottom, 0, 0);

		toast.Show();
	}

	public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
	{
		// Xamarin.Essentials must see permission results so its pending permission requests can
		// complete.
		Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

		base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
	}

	private async void SelectFirmwareBinFile(string value)
	{
		// The activity's own Intent property is replaced here, so after any picker has been
		// opened, Intent no longer holds the link that started the activity.
		Intent = new Intent();
		Intent.SetAction(Intent.ActionOpenDocument);
		Intent.SetDataAndType(Android.Net.Uri.Parse("/document/primary/Download/"), "*/*");
		this.StartActivityForResult(Intent.CreateChooser(Intent, "Select Firmware File"), PickFirmwareFileRequestCode);
	}

	private void SelectConfigurationCFGFile(string value)
	{
		Intent = new Intent();
		Intent.SetAction(Intent.ActionOpenDocument);
		Intent.SetDataAndType(Android.Net.Uri.Parse("/document/primary/Download/"), "*/*");
		this.StartActivityForResult(Intent.CreateChooser(Intent, "Select CFG File"), PickConfigurationFileRequestCode);
	}

	private void PickQrCodeFromGallery(QrCodeListViewModel request)
	{
		// The request is kept until the picked image returns to OnActivityResult.
		galleryScanRequest = request;
		//Pick a file from the gallery and open specific types of files
		Intent = new Intent();
		Intent.SetType("image/*"); //image types that are accepted
		Intent.SetAction(Android.Content.Intent.ActionGetContent);
		this.StartActivityForResult(Intent.CreateChooser(Intent, "Select Picture"), PickQrImageRequestCode);
	}

	private void SetAboutPageStatus(string value)
	{
		// Only the exact string "true" sets the flag. Any other value, including null, clears it.
		if (value == "true")
		{
			IsAboutPage = true;
		}
		else
		{
			IsAboutPage = false;
		}
	}

	private void SetQrCodesListPageStatus(string value)
	{
		if (value == "true")
		{
			IsQrCodesListPage = true;
		}
		else
		{
			IsQrCodesListPage = false;
		}
	}

	private void SetConfigurationsListPageStatus(string value)
	{
		if (value == "true")
		{
			IsConfigurationsListPage = true;
		}
		else
		{
			IsConfigurationsListPage = false;
		}
	}
}
