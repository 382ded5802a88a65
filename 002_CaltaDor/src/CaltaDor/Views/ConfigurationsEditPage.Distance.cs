/*
 * Turns an integer reading in the 55 to 120 range into a distance string in centimetres or metres.
 * The table used depends on the selected index of dataSelectorLow. Each of the eight indexes has
 * its own intervals, and each interval computes the offset from its start times a slope plus a
 * base. The only caller shown, OnSliderValueChanged, prints the result after the negated reading
 * and "dBm ≈".
 */
namespace CaltaDor.Views {

    public partial class ConfigurationsEditPage : global::Xamarin.Forms.ContentPage {

        private string FormatMeasurement(int value) {
            // result stays 0 when no interval below matches and then formats as "0cm". That
            // happens for 55 to 59 under indexes 1 to 7, for 55 to 69 under index 6, and for any
            // index outside 0 to 7.
            double result = 0;
            string unit;

            // Readings outside 55 to 120 return null. The caller's string concatenation turns null
            // into an empty string, so its label then ends right after "≈ ".
            if (value < 55) {
                return null;
            }
            if (value > 120) {
                return null;
            }

            // The case numbers follow the order of the eight entries given to dataSelectorLow in
            // the constructor, so case 0 is "0 dBm (Max. 15m)" and case 7 is "+3 dBm (Max.
            // 16,5m)".
            switch (dataSelectorLow.GetSelectedIndex()) {
            case 0:
                if (value >= 55 && value < 60) {
                    result = (value - 55) * 4;
                    // The formula gives (55 - 55) * 4 = 0 at the start of the interval, so 55 is
                    // set to 1 instead; 56 gives 4 and 59 gives 16.
                    if (value == 55) {
                        result = 1;
                    }
                }
                if (value >= 60 && value < 65) {
                    result = (value - 60) * 3 + 20;
                }
                if (value >= 65 && value < 70) {
                    result = (value - 65) * 5 + 35;
                }
                if (value >= 70 && value < 75) {
                    result = (value - 70) * 4 + 60;
                }
                if (value >= 75 && value < 80) {
                    result = (value - 75) * 28 + 80;
                }
                if (value >= 80 && value < 85) {
                    // Example: 82 gives (82 - 80) * 40 + 220 = 300, shown as "3m".
                    result = (value - 80) * 40 + 220;
                }
                if (value >= 85 && value < 90) {
                    result = (value - 85) * 126 + 420;
                }
                if (value >= 90 && value < 95) {
                    result = (value - 90) * 10 + 1050;
                }
                if (value >= 95 && value < 100) {
                    result = (value - 95) * 80 + 1100;
                }
                // Under index 0 every reading from 100 to 120 yields 1500, shown as "15m".
                if (value >= 100 && value < 110) {
                    result = 1500;
                }
                if (value >= 110 && value <= 120) {
                    result = 1500;
                }
                break;
            case 1:
                if (value >= 60 && value < 70) {
                    result = (value - 60) * 5 + 20;
                }
                if (value >= 70 && value < 80) {
                    result = (value - 70) * 8 + 70;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 80 + 150;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 50 + 950;
                }
                if (value >= 100 && value < 110) {
                    result = 1450;
                }
                if (value >= 110 && value <= 120) {
                    // From 110 the value climbs again from 1450 at 5 per step, so 120 gives 1500
                    // ("15m") after the flat 1450 for 100 to 109.
                    result = (value - 110) * 5 + 1450;
                }
                break;
            case 2:
                if (value >= 60 && value < 70) {
                    // The 1.5 slope gives fractional centimetres: 61 gives 6.5, shown as "6.5cm"
                    // with the current culture's decimal separator.
                    result = (value - 60) * 1.5 + 5;
                }
                if (value >= 70 && value < 80) {
                    result = (value - 70) * 8 + 20;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 67 + 100;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 43 + 770;
                }
                if (value >= 100 && value < 110) {
                    result = (value - 100) * 30 + 1150;
                }
                if (value >= 110 && value <= 120) {
                    result = (value - 110) * 5 + 1450;
                }
                break;
            // Index 3 repeats index 2's formulas up to 99 and differs from 100 on. For example,
            // 105 gives 1200 here but 1300 under index 2.
            case 3:
                if (value >= 60 && value < 70) {
                    result = (value - 60) * 1.5 + 5;
                }
                if (value >= 70 && value < 80) {
                    result = (value - 70) * 8 + 20;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 67 + 100;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 43 + 770;
                }
                if (value >= 100 && value < 110) {
                    result = (value - 100) * 10 + 1150;
                }
                if (value >= 110 && value <= 120) {
                    result = (value - 110) * 5 + 1250;
                }
                break;
            case 4:
                if (value >= 60 && value < 70) {
                    result = (value - 60) * 0.5 + 5;
                }
                if (value >= 70 && value < 80) {
                    result = (value - 70) * 6 + 10;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 26 + 70;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 72 + 330;
                }
                if (value >= 100 && value < 110) {
                    result = (value - 100) * 20 + 1050;
                }
                if (value >= 110 && value <= 120) {
                    result = (value - 110) * 5 + 1250;
                }
                break;
            case 5:
                if (value >= 60 && value < 70) {
                    result = value - 60 + 1;
                }
                if (value >= 70 && value < 80) {
                    result = (value - 70) * 3 + 10;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 5 + 40;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 31 + 90;
                }
                if (value >= 100 && value < 110) {
                    result = (value - 100) * 60 + 400;
                }
                if (value >= 110 && value <= 120) {
                    result = 1000;
                }
                break;
            case 6:
                // Index 6 starts at 70, so lower readings stay at 0. From 110 to 120 it is fixed
                // at 160, shown as "1.6m".
                if (value >= 70 && value < 80) {
                    result = value - 70 + 10;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 4 + 20;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 10 + 60;
                }
                if (value >= 100 && value < 110) {
                    result = (value - 100) * 2 + 140;
                }
                if (value >= 110 && value <= 120) {
                    result = 160;
                }
                break;
            case 7:
                if (value >= 60 && value < 70) {
                    result = (value - 60) * 5 + 20;
                }
                if (value >= 70 && value < 80) {
                    result = (value - 70) * 5 + 70;
                }
                if (value >= 80 && value < 90) {
                    result = (value - 80) * 120 + 130;
                }
                if (value >= 90 && value < 100) {
                    result = (value - 90) * 7 + 1330;
                }
                if (value >= 100 && value < 110) {
                    result = (value - 100) * 25 + 1400;
                }
                if (value >= 110 && value <= 120) {
                    result = 1650;
                }
                break;
            }

            unit = "cm";
            // Results of 100 or more are divided by 100 and shown in metres; smaller ones stay in
            // centimetres. For example, 220 becomes "2.2m" and 94 under index 6 gives 100, which
            // becomes "1m". double.ToString uses the current culture, so the separator may be a
            // comma.
            if (result >= 100) {
                result /= 100;
                unit = "m";
            }
            return result.ToString() + unit;
        }
    }
}
