#pragma warning disable 1591

namespace CaltaDor.Droid {
    public partial class Resource {

        public partial class Layout {
            public const int Layout01 = 2130771968;
            public const int Layout02 = 2130771969;
            public const int Layout03 = 2130771970;
            public const int Layout04 = 2130771971;
            public const int Layout05 = 2130771972;
            public const int Layout06 = 2130771973;
            public const int Layout07 = 2130771974;
            public const int Layout08 = 2130771975;
            public const int Layout09 = 2130771976;
            public const int Layout10 = 2130771977;
            public const int Layout11 = 2130771978;
            public const int Layout12 = 2130771979;
            public const int Layout13 = 2130771980;
            public const int Layout14 = 2130771981;
            public const int Layout15 = 2130771982;
            public const int Layout16 = 2130771983;
            public const int Layout17 = 2130771984;
            public const int Layout18 = 2130771985;
            public const int Layout19 = 2130771986;
            public const int Layout20 = 2130771987;
            public const int Layout21 = 2130771988;
            public const int Layout22 = 2130771989;
            public const int Layout23 = 2130771990;
            public const int Layout24 = 2130771991;
            public const int Layout25 = 2130771992;
            public const int Layout26 = 2130771993;
            public const int Layout27 = 2130771994;
            public const int Layout28 = 2130771995;
            public const int Layout29 = 2130771996;
            public const int Layout30 = 2130771997;
            public const int Layout31 = 2130771998;
            public const int Layout32 = 2130771999;
            public const int Layout33 = 2130772000;
            public const int Layout34 = 2130772001;
            public const int Layout35 = 2130772002;
            public const int Layout36 = 2130772003;
            public const int Layout37 = 2130772004;
            public const int Layout38 = 2130772005;
            public const int Layout39 = 2130772006;
            public const int Layout40 = 2130772007;

            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout() {
            }
        }

        public partial class Mipmap {
            public const int Mipmap01 = 2130837504;
            public const int Mipmap02 = 2130837505;
            public const int Mipmap03 = 2130837506;
            public const int Mipmap04 = 2130837507;
            public const int Mipmap05 = 2130837508;
            public const int Mipmap06 = 2130837509;
            public const int Mipmap07 = 2130837510;
            public const int Mipmap08 = 2130837511;
            public const int Mipmap09 = 2130837512;
            public const int Mipmap10 = 2130837513;
            public const int Mipmap11 = 2130837514;
            public const int Mipmap12 = 2130837515;
            public const int Mipmap13 = 2130837516;
            public const int Mipmap14 = 2130837517;
            public const int Mipmap15 = 2130837518;
            public const int Mipmap16 = 2130837519;
            public const int Mipmap17 = 2130837520;
            public const int Mipmap18 = 2130837521;
            public const int Mipmap19 = 2130837522;
            public const int Mipmap20 = 2130837523;
            public const int Mipmap21 = 2130837524;
            public const int Mipmap22 = 2130837525;
            public const int Mipmap23 = 2130837526;
            public const int Mipmap24 = 2130837527;
            public const int Mipmap25 = 2130837528;
            public const int Mipmap26 = 2130837529;
            public const int Mipmap27 = 2130837530;
            public const int Mipmap28 = 2130837531;
            public const int Mipmap29 = 2130837532;
            public const int Mipmap30 = 2130837533;

            static Mipmap() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Mipmap() {
            }
        }
    }
}
