// Tests of the vendor SDK binding (001_part) on the SDK and phone stand-ins: each call goes through the
// binding's JNI member ids to the SDK stand-in.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Stand;
using SymeriaMobileCommunication;
using Xunit;

namespace CaltaDor.Tests
{
    /// <summary>
    /// Tests in the xUnit collection "Phone" run one after another, never in parallel, so the
    /// readers, presented IDs and data kept by the static Phone are changed by one test at a time.
    /// </summary>
    [Collection("Phone")]
    public class BindingTests
    {
        /// <summary>
        /// Queues every broadcast it receives; Next takes them in arrival order, waits up to the
        /// given time, and gives null when none came, which the scan test uses to show that no
        /// broadcast was sent.
        /// </summary>
        class Catch : BroadcastReceiver
        {
            public readonly BlockingCollection<Intent> Intents = new BlockingCollection<Intent>();

            public override void OnReceive(Context context, Intent intent)
            {
                Intents.Add(intent);
            }

            public Intent Next(int milliseconds = 2000)
            {
                return Intents.TryTake(out var intent, milliseconds) ? intent : null;
            }
        }

        static Catch Listen(string action)
        {
            var receiver = new Catch();
            Application.Context.RegisterReceiver(receiver, new IntentFilter(action));
            return receiver;
        }

        [Fact]
        public void ScanBroadcastsEachReaderHeardAndReadsItsSignal()
        {
            // Listening starts before the scan, so the first broadcast cannot arrive unseen.
            var scans = Listen("test.binding.SCANNED");
            var comm = new MobileCommunication();
            comm.InitializeWithScanAction(Application.Context, 5, false, "test.binding.SCANNED");
            comm.StartScan(true);
            Phone.Hear("10:00:00:00:00:01", -64);
            Assert.Equal(-64, scans.Next().GetIntExtra("ScannedRssi", 0));
            Assert.Equal(-64, comm.GetSignalStrength("10:00:00:00:00:01"));
            Assert.Contains("10:00:00:00:00:01", comm.GetDevicesInRange(5000));

            // With a reader named, only that reader's signals are broadcast. Hearing ...01 at -50
            // sends nothing, so the next broadcast is ...02's -70; had ...01 been broadcast, Next
            // would give -50 first.
            comm.StartScanForReader(true, "10:00:00:00:00:02");
            Phone.Hear("10:00:00:00:00:01", -50);
            Phone.Hear("10:00:00:00:00:02", -70);
            Assert.Equal(-70, scans.Next().GetIntExtra("ScannedRssi", 0));
            comm.StartScan(false);
            Phone.Hear("10:00:00:00:00:02", -40);
            // After StartScan(false) a heard signal gives no broadcast, and the wait is cut to 200
            // ms because only absence is checked.
            Assert.Null(scans.Next(200));
            comm.Close();
        }

        [Fact]
        public void ConnectPresentsTheIdAndGattExchangesData()
        {
            Phone.Hear("10:00:00:00:00:03", -60);
            var comm = new MobileCommunication();
            comm.Initialize(Application.Context, 5, false);
            comm.Connect("id-42", new[] { "10:00:00:00:00:03" }, new byte[0], new byte[0], true);
            // LastConnectedReader and the Phone.Readers entry show that Connect reached the listed
            // reader and presented id-42 to it.
            Assert.Equal("10:00:00:00:00:03", comm.LastConnectedReader);
            Assert.Equal("id-42", Phone.Readers["10:00:00:00:00:03"].PresentedId);
            // Parameters defined through ControlActivity for a MAC come back from
            // GetCustomParameters for the same MAC.
            comm.ControlActivity.DefineDefaultParameters("10:00:00:00:00:03", new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, comm.GetCustomParameters("10:00:00:00:00:03"));

            // Listening starts before the write, so the data broadcast cannot be missed.
            var data = Listen(BluetoothLeService.ActionDataAvailable);
            var gatt = new BluetoothLeService();
            Assert.True(gatt.Initialize());
            Assert.True(gatt.Connect("10:00:00:00:00:03"));
            // Single throws unless the reader offers exactly one service with exactly one
            // characteristic.
            var characteristic = gatt.GetSupportedGattServices().Single().Characteristics.Single();
            gatt.SetCharacteristicNotification(characteristic, true);
            characteristic.SetValue(new byte[] { 0xA5, 0x5A });
            gatt.WriteCharacteristic(characteristic);
            // The written bytes come back both as a data broadcast and in the reader's Data.
            Assert.Equal(new byte[] { 0xA5, 0x5A }, data.Next().GetByteArrayExtra(BluetoothLeService.ExtraData));
            Assert.Equal(new byte[] { 0xA5, 0x5A }, Phone.Readers["10:00:00:00:00:03"].Data);
            gatt.Close();
            comm.Close();
        }

        [Fact]
        public void ActivateAndRegisterAnIdAndARefusedActivation()
        {
            string code = fi.symeria.mobilecommunication.IdService.Enroll("binding-test");
            var comm = new MobileCommunication();
            comm.Initialize(Application.Context, 5, false);

            // The code is always different from the enrolled one: "000001" when the enrolled code
            // is "000000", else "000000".
            var wrong = comm.ActivateId(code == "000000" ? "000001" : "000000", "02:00:00:00:00:09", "binding-test");
            Assert.False(wrong.GetSuccess());
            Assert.Equal("PinAndTelephoneNotAccepted", wrong.GetErrorCode().Name());
            var status = comm.ActivateId(code, "02:00:00:00:00:09", "binding-test");
            Assert.True(status.GetSuccess());
            Assert.Equal("NoError", status.GetErrorCode().Name());
            // After a successful activation, the binding exposes the status token as Token.
            Assert.Equal(status.GetToken(), comm.Token);
            Assert.Equal(128, status.GetUuidLengthInBits().IntValue());
            Assert.True(comm.RegisterId("02:00:00:00:00:09", "binding-test").Success);
            // Registering the same user a second time fails.
            Assert.False(comm.RegisterId("02:00:00:00:00:09", "binding-test").Success);

            // "nobody" was never enrolled, so its activation is refused with RefusedOrNotFound
            // whatever the code.
            var refused = comm.ActivateId("123456", "02:00:00:00:00:09", "nobody");
            Assert.False(refused.GetSuccess());
            Assert.Equal("RefusedOrNotFound", refused.GetErrorCode().Name());
        }
    }
}
