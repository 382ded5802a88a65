#pragma warning disable 1591

namespace CaltaDor.Droid {
	
	
	public partial class Resource {
		public class ViewIds {
			
			// aapt resource value: 0x7f0b0000
			public const int ViewId2131427328 = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int ViewId2131427329 = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int ViewId2131427330 = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int ViewId2131427331 = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int ViewId2131427332 = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int ViewId2131427333 = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int ViewId2131427334 = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int ViewId2131427335 = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int ViewId2131427336 = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int ViewId2131427337 = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int ViewId2131427338 = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int ViewId2131427339 = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int ViewId2131427340 = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int ViewId2131427341 = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int ViewId2131427342 = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int ViewId2131427343 = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int ViewId2131427344 = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int ViewId2131427345 = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int ViewId2131427346 = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int ViewId2131427347 = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int ViewId2131427348 = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int ViewId2131427349 = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int ViewId2131427350 = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int ViewId2131427351 = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int ViewId2131427352 = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int ViewId2131427353 = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int ViewId2131427354 = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int ViewId2131427355 = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int ViewId2131427356 = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int ViewId2131427357 = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int ViewId2131427358 = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int ViewId2131427359 = 2131427359;
			
			// aapt resource value: 0x7f0b0022
			public const int ViewId2131427362 = 2131427362;
			
			// aapt resource value: 0x7f0b0020
			public const int ViewId2131427360 = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int ViewId2131427361 = 2131427361;
			
			// aapt resource value: 0x7f0b0023
			public const int ViewId2131427363 = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int ViewId2131427364 = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int ViewId2131427365 = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int ViewId2131427366 = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int ViewId2131427367 = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int ViewId2131427368 = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int ViewId2131427369 = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int ViewId2131427370 = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int ViewId2131427371 = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int ViewId2131427372 = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int ViewId2131427373 = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int ViewId2131427374 = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int ViewId2131427375 = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int ViewId2131427376 = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int ViewId2131427377 = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int ViewId2131427378 = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int ViewId2131427379 = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int ViewId2131427380 = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int ViewId2131427381 = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int ViewId2131427382 = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int ViewId2131427383 = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int ViewId2131427384 = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int ViewId2131427385 = 2131427385;
			
			// aapt resource value: 0x7f0b003e
			public const int ViewId2131427390 = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int ViewId2131427391 = 2131427391;
			
			// aapt resource value: 0x7f0b003a
			public const int ViewId2131427386 = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int ViewId2131427387 = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int ViewId2131427388 = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int ViewId2131427389 = 2131427389;
			
			// aapt resource value: 0x7f0b0040
			public const int ViewId2131427392 = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int ViewId2131427393 = 2131427393;
			
			// aapt resource value: 0x7f0b0044
			public const int ViewId2131427396 = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int ViewId2131427397 = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int ViewId2131427398 = 2131427398;
			
			// aapt resource value: 0x7f0b0042
			public const int ViewId2131427394 = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int ViewId2131427395 = 2131427395;
			
			// aapt resource value: 0x7f0b0047
			public const int ViewId2131427399 = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int ViewId2131427400 = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int ViewId2131427401 = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int ViewId2131427402 = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int ViewId2131427403 = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int ViewId2131427404 = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int ViewId2131427405 = 2131427405;
			
			// aapt resource value: 0x7f0b004f
			public const int ViewId2131427407 = 2131427407;
			
			// aapt resource value: 0x7f0b004e
			public const int ViewId2131427406 = 2131427406;
			
			// aapt resource value: 0x7f0b0050
			public const int ViewId2131427408 = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int ViewId2131427409 = 2131427409;
			
			// aapt resource value: 0x7f0b0054
			public const int ViewId2131427412 = 2131427412;
			
			// aapt resource value: 0x7f0b0052
			public const int ViewId2131427410 = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int ViewId2131427411 = 2131427411;
			
			// aapt resource value: 0x7f0b0055
			public const int ViewId2131427413 = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int ViewId2131427414 = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int ViewId2131427415 = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int ViewId2131427416 = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int ViewId2131427417 = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int ViewId2131427418 = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int ViewId2131427419 = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int ViewId2131427420 = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int ViewId2131427421 = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int ViewId2131427422 = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int ViewId2131427423 = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int ViewId2131427424 = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int ViewId2131427425 = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int ViewId2131427426 = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int ViewId2131427427 = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int ViewId2131427428 = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int ViewId2131427429 = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int ViewId2131427430 = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int ViewId2131427431 = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int ViewId2131427432 = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int ViewId2131427433 = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int ViewId2131427434 = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int ViewId2131427435 = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int ViewId2131427436 = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int ViewId2131427437 = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int ViewId2131427438 = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int ViewId2131427439 = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int ViewId2131427440 = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int ViewId2131427441 = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int ViewId2131427442 = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int ViewId2131427443 = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int ViewId2131427444 = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int ViewId2131427445 = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int ViewId2131427446 = 2131427446;
			
			// aapt resource value: 0x7f0b0077
			public const int ViewId2131427447 = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int ViewId2131427448 = 2131427448;
			
			// aapt resource value: 0x7f0b0079
			public const int ViewId2131427449 = 2131427449;
			
			// aapt resource value: 0x7f0b007a
			public const int ViewId2131427450 = 2131427450;
			
			// aapt resource value: 0x7f0b007b
			public const int ViewId2131427451 = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int ViewId2131427452 = 2131427452;
			
			// aapt resource value: 0x7f0b007d
			public const int ViewId2131427453 = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int ViewId2131427454 = 2131427454;
			
			// aapt resource value: 0x7f0b007f
			public const int ViewId2131427455 = 2131427455;
			
			// aapt resource value: 0x7f0b0080
			public const int ViewId2131427456 = 2131427456;
			
			// aapt resource value: 0x7f0b0081
			public const int ViewId2131427457 = 2131427457;
			
			// aapt resource value: 0x7f0b0082
			public const int ViewId2131427458 = 2131427458;
			
			// aapt resource value: 0x7f0b0083
			public const int ViewId2131427459 = 2131427459;
			
			// aapt resource value: 0x7f0b0084
			public const int ViewId2131427460 = 2131427460;
			
			// aapt resource value: 0x7f0b0085
			public const int ViewId2131427461 = 2131427461;
			
			// aapt resource value: 0x7f0b0086
			public const int ViewId2131427462 = 2131427462;
			
			// aapt resource value: 0x7f0b0087
			public const int ViewId2131427463 = 2131427463;
			
			// aapt resource value: 0x7f0b0088
			public const int ViewId2131427464 = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int ViewId2131427465 = 2131427465;
			
			// aapt resource value: 0x7f0b008a
			public const int ViewId2131427466 = 2131427466;
			
			// aapt resource value: 0x7f0b008b
			public const int ViewId2131427467 = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int ViewId2131427468 = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int ViewId2131427469 = 2131427469;
			
			// aapt resource value: 0x7f0b008e
			public const int ViewId2131427470 = 2131427470;
			
			// aapt resource value: 0x7f0b008f
			public const int ViewId2131427471 = 2131427471;
			
			// aapt resource value: 0x7f0b0090
			public const int ViewId2131427472 = 2131427472;
			
			// aapt resource value: 0x7f0b0091
			public const int ViewId2131427473 = 2131427473;
			
			// aapt resource value: 0x7f0b0092
			public const int ViewId2131427474 = 2131427474;
			
			// aapt resource value: 0x7f0b0093
			public const int ViewId2131427475 = 2131427475;
			
			// aapt resource value: 0x7f0b0094
			public const int ViewId2131427476 = 2131427476;
			
			// aapt resource value: 0x7f0b0099
			public const int ViewId2131427481 = 2131427481;
			
			// aapt resource value: 0x7f0b0095
			public const int ViewId2131427477 = 2131427477;
			
			// aapt resource value: 0x7f0b0096
			public const int ViewId2131427478 = 2131427478;
			
			// aapt resource value: 0x7f0b0097
			public const int ViewId2131427479 = 2131427479;
			
			// aapt resource value: 0x7f0b0098
			public const int ViewId2131427480 = 2131427480;
			
			// aapt resource value: 0x7f0b009a
			public const int ViewId2131427482 = 2131427482;
			
			// aapt resource value: 0x7f0b009b
			public const int ViewId2131427483 = 2131427483;
			
			// aapt resource value: 0x7f0b009c
			public const int ViewId2131427484 = 2131427484;
			
			// aapt resource value: 0x7f0b009d
			public const int ViewId2131427485 = 2131427485;
			
			// aapt resource value: 0x7f0b009e
			public const int ViewId2131427486 = 2131427486;
			
			static ViewIds() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private ViewIds() {
			}
		}
		
		public class LayoutIds {
			
			// aapt resource value: 0x7f0c0000
			public const int LayoutId2131492864 = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int LayoutId2131492865 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int LayoutId2131492866 = 2131492866;
			
			static LayoutIds() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private LayoutIds() {
			}
		}
		
		public class DrawableIds {
			
			// aapt resource value: 0x7f0d0000
			public const int DrawableId2131558400 = 2131558400;
			
			static DrawableIds() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private DrawableIds() {
			}
		}
		
		public class StringIds {
			
			// aapt resource value: 0x7f0e0000
			public const int StringId2131623936 = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int StringId2131623937 = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int StringId2131623938 = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int StringId2131623939 = 2131623939;
			
			// aapt resource value: 0x7f0e0005
			public const int StringId2131623941 = 2131623941;
			
			// aapt resource value: 0x7f0e0004
			public const int StringId2131623940 = 2131623940;
			
			// aapt resource value: 0x7f0e0006
			public const int StringId2131623942 = 2131623942;
			
			// aapt resource value: 0x7f0e0007
			public const int StringId2131623943 = 2131623943;
			
			// aapt resource value: 0x7f0e0008
			public const int StringId2131623944 = 2131623944;
			
			// aapt resource value: 0x7f0e0009
			public const int StringId2131623945 = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int StringId2131623946 = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int StringId2131623947 = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int StringId2131623948 = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int StringId2131623949 = 2131623949;
			
			// aapt resource value: 0x7f0e000e
			public const int StringId2131623950 = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int StringId2131623951 = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int StringId2131623952 = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int StringId2131623953 = 2131623953;
			
			// aapt resource value: 0x7f0e0013
			public const int StringId2131623955 = 2131623955;
			
			// aapt resource value: 0x7f0e0014
			public const int StringId2131623956 = 2131623956;
			
			// aapt resource value: 0x7f0e0015
			public const int StringId2131623957 = 2131623957;
			
			// aapt resource value: 0x7f0e0016
			public const int StringId2131623958 = 2131623958;
			
			// aapt resource value: 0x7f0e0017
			public const int StringId2131623959 = 2131623959;
			
			// aapt resource value: 0x7f0e0012
			public const int StringId2131623954 = 2131623954;
			
			// aapt resource value: 0x7f0e0018
			public const int StringId2131623960 = 2131623960;
			
			// aapt resource value: 0x7f0e0019
			public const int StringId2131623961 = 2131623961;
			
			// aapt resource value: 0x7f0e001a
			public const int StringId2131623962 = 2131623962;
			
			// aapt resource value: 0x7f0e001b
			public const int StringId2131623963 = 2131623963;
			
			// aapt resource value: 0x7f0e001d
			public const int StringId2131623965 = 2131623965;
			
			// aapt resource value: 0x7f0e001c
			public const int StringId2131623964 = 2131623964;
			
			// aapt resource value: 0x7f0e001e
			public const int StringId2131623966 = 2131623966;
			
			// aapt resource value: 0x7f0e001f
			public const int StringId2131623967 = 2131623967;
			
			// aapt resource value: 0x7f0e0020
			public const int StringId2131623968 = 2131623968;
			
			// aapt resource value: 0x7f0e0021
			public const int StringId2131623969 = 2131623969;
			
			// aapt resource value: 0x7f0e0022
			public const int StringId2131623970 = 2131623970;
			
			// aapt resource value: 0x7f0e0023
			public const int StringId2131623971 = 2131623971;
			
			// aapt resource value: 0x7f0e0024
			public const int StringId2131623972 = 2131623972;
			
			// aapt resource value: 0x7f0e0025
			public const int StringId2131623973 = 2131623973;
			
			// aapt resource value: 0x7f0e0026
			public const int StringId2131623974 = 2131623974;
			
			// aapt resource value: 0x7f0e0027
			public const int StringId2131623975 = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int StringId2131623976 = 2131623976;
			
			// aapt resource value: 0x7f0e0029
			public const int StringId2131623977 = 2131623977;
			
			// aapt resource value: 0x7f0e002a
			public const int StringId2131623978 = 2131623978;
			
			// aapt resource value: 0x7f0e002b
			public const int StringId2131623979 = 2131623979;
			
			// aapt resource value: 0x7f0e002c
			public const int StringId2131623980 = 2131623980;
			
			// aapt resource value: 0x7f0e002d
			public const int StringId2131623981 = 2131623981;
			
			// aapt resource value: 0x7f0e002e
			public const int StringId2131623982 = 2131623982;
			
			// aapt resource value: 0x7f0e002f
			public const int StringId2131623983 = 2131623983;
			
			// aapt resource value: 0x7f0e0030
			public const int StringId2131623984 = 2131623984;
			
			// aapt resource value: 0x7f0e0031
			public const int StringId2131623985 = 2131623985;
			
			// aapt resource value: 0x7f0e0032
			public const int StringId2131623986 = 2131623986;
			
			// aapt resource value: 0x7f0e0033
			public const int StringId2131623987 = 2131623987;
			
			// aapt resource value: 0x7f0e0034
			public const int StringId2131623988 = 2131623988;
			
			// aapt resource value: 0x7f0e0035
			public const int StringId2131623989 = 2131623989;
			
			// aapt resource value: 0x7f0e0036
			public const int StringId2131623990 = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int StringId2131623991 = 2131623991;
			
			// aapt resource value: 0x7f0e0038
			public const int StringId2131623992 = 2131623992;
			
			// aapt resource value: 0x7f0e0039
			public const int StringId2131623993 = 2131623993;
			
			// aapt resource value: 0x7f0e003a
			public const int StringId2131623994 = 2131623994;
			
			// aapt resource value: 0x7f0e003b
			public const int StringId2131623995 = 2131623995;
			
			// aapt resource value: 0x7f0e003c
			public const int StringId2131623996 = 2131623996;
			
			// aapt resource value: 0x7f0e003d
			public const int StringId2131623997 = 2131623997;
			
			// aapt resource value: 0x7f0e003e
			public const int StringId2131623998 = 2131623998;
			
			// aapt resource value: 0x7f0e003f
			public const int StringId2131623999 = 2131623999;
			
			// aapt resource value: 0x7f0e0040
			public const int StringId2131624000 = 2131624000;
			
			// aapt resource value: 0x7f0e0041
			public const int StringId2131624001 = 2131624001;
			
			// aapt resource value: 0x7f0e0042
			public const int StringId2131624002 = 2131624002;
			
			// aapt resource value: 0x7f0e0043
			public const int StringId2131624003 = 2131624003;
			
			// aapt resource value: 0x7f0e0044
			public const int StringId2131624004 = 2131624004;
			
			// aapt resource value: 0x7f0e0045
			public const int StringId2131624005 = 2131624005;
			
			// aapt resource value: 0x7f0e0046
			public const int StringId2131624006 = 2131624006;
			
			// aapt resource value: 0x7f0e0047
			public const int StringId2131624007 = 2131624007;
			
			// aapt resource value: 0x7f0e0048
			public const int StringId2131624008 = 2131624008;
			
			// aapt resource value: 0x7f0e0049
			public const int StringId2131624009 = 2131624009;
			
			// aapt resource value: 0x7f0e004a
			public const int StringId2131624010 = 2131624010;
			
			// aapt resource value: 0x7f0e004b
			public const int StringId2131624011 = 2131624011;
			
			// aapt resource value: 0x7f0e004c
			public const int StringId2131624012 = 2131624012;
			
			// aapt resource value: 0x7f0e004d
			public const int StringId2131624013 = 2131624013;
			
			// aapt resource value: 0x7f0e004e
			public const int StringId2131624014 = 2131624014;
			
			// aapt resource value: 0x7f0e004f
			public const int StringId2131624015 = 2131624015;
			
			// aapt resource value: 0x7f0e0050
			public const int StringId2131624016 = 2131624016;
			
			// aapt resource value: 0x7f0e0051
			public const int StringId2131624017 = 2131624017;
			
			// aapt resource value: 0x7f0e0052
			public const int StringId2131624018 = 2131624018;
			
			// aapt resource value: 0x7f0e0053
			public const int StringId2131624019 = 2131624019;
			
			// aapt resource value: 0x7f0e0054
			public const int StringId2131624020 = 2131624020;
			
			// aapt resource value: 0x7f0e0055
			public const int StringId2131624021 = 2131624021;
			
			// aapt resource value: 0x7f0e0056
			public const int StringId2131624022 = 2131624022;
			
			// aapt resource value: 0x7f0e0057
			public const int StringId2131624023 = 2131624023;
			
			// aapt resource value: 0x7f0e0058
			public const int StringId2131624024 = 2131624024;
			
			// aapt resource value: 0x7f0e0059
			public const int StringId2131624025 = 2131624025;
			
			// aapt resource value: 0x7f0e005a
			public const int StringId2131624026 = 2131624026;
			
			// aapt resource value: 0x7f0e005b
			public const int StringId2131624027 = 2131624027;
			
			// aapt resource value: 0x7f0e005c
			public const int StringId2131624028 = 2131624028;
			
			// aapt resource value: 0x7f0e005d
			public const int StringId2131624029 = 2131624029;
			
			// aapt resource value: 0x7f0e005e
			public const int StringId2131624030 = 2131624030;
			
			// aapt resource value: 0x7f0e005f
			public const int StringId2131624031 = 2131624031;
			
			// aapt resource value: 0x7f0e0060
			public const int StringId2131624032 = 2131624032;
			
			// aapt resource value: 0x7f0e0061
			public const int StringId2131624033 = 2131624033;
			
			// aapt resource value: 0x7f0e0062
			public const int StringId2131624034 = 2131624034;
			
			// aapt resource value: 0x7f0e0063
			public const int StringId2131624035 = 2131624035;
			
			// aapt resource value: 0x7f0e0064
			public const int StringId2131624036 = 2131624036;
			
			// aapt resource value: 0x7f0e0065
			public const int StringId2131624037 = 2131624037;
			
			// aapt resource value: 0x7f0e0066
			public const int StringId2131624038 = 2131624038;
			
			// aapt resource value: 0x7f0e0067
			public const int StringId2131624039 = 2131624039;
			
			// aapt resource value: 0x7f0e0068
			public const int StringId2131624040 = 2131624040;
			
			// aapt resource value: 0x7f0e0069
			public const int StringId2131624041 = 2131624041;
			
			// aapt resource value: 0x7f0e006a
			public const int StringId2131624042 = 2131624042;
			
			// aapt resource value: 0x7f0e006b
			public const int StringId2131624043 = 2131624043;
			
			// aapt resource value: 0x7f0e006c
			public const int StringId2131624044 = 2131624044;
			
			// aapt resource value: 0x7f0e006d
			public const int StringId2131624045 = 2131624045;
			
			// aapt resource value: 0x7f0e006e
			public const int StringId2131624046 = 2131624046;
			
			// aapt resource value: 0x7f0e006f
			public const int StringId2131624047 = 2131624047;
			
			// aapt resource value: 0x7f0e0070
			public const int StringId2131624048 = 2131624048;
			
			// aapt resource value: 0x7f0e0071
			public const int StringId2131624049 = 2131624049;
			
			// aapt resource value: 0x7f0e0072
			public const int StringId2131624050 = 2131624050;
			
			// aapt resource value: 0x7f0e0073
			public const int StringId2131624051 = 2131624051;
			
			// aapt resource value: 0x7f0e0074
			public const int StringId2131624052 = 2131624052;
			
			// aapt resource value: 0x7f0e0075
			public const int StringId2131624053 = 2131624053;
			
			// aapt resource value: 0x7f0e0076
			public const int StringId2131624054 = 2131624054;
			
			// aapt resource value: 0x7f0e0077
			public const int StringId2131624055 = 2131624055;
			
			// aapt resource value: 0x7f0e0078
			public const int StringId2131624056 = 2131624056;
			
			// aapt resource value: 0x7f0e0079
			public const int StringId2131624057 = 2131624057;
			
			// aapt resource value: 0x7f0e007a
			public const int StringId2131624058 = 2131624058;
			
			// aapt resource value: 0x7f0e007b
			public const int StringId2131624059 = 2131624059;
			
			// aapt resource value: 0x7f0e007c
			public const int StringId2131624060 = 2131624060;
			
			// aapt resource value: 0x7f0e007d
			public const int StringId2131624061 = 2131624061;
			
			// aapt resource value: 0x7f0e007e
			public const int StringId2131624062 = 2131624062;
			
			// aapt resource value: 0x7f0e007f
			public const int StringId2131624063 = 2131624063;
			
			// aapt resource value: 0x7f0e0080
			public const int StringId2131624064 = 2131624064;
			
			// aapt resource value: 0x7f0e0081
			public const int StringId2131624065 = 2131624065;
			
			// aapt resource value: 0x7f0e0082
			public const int StringId2131624066 = 2131624066;
			
			// aapt resource value: 0x7f0e0083
			public const int StringId2131624067 = 2131624067;
			
			// aapt resource value: 0x7f0e0084
			public const int StringId2131624068 = 2131624068;
			
			// aapt resource value: 0x7f0e0085
			public const int StringId2131624069 = 2131624069;
			
			// aapt resource value: 0x7f0e0086
			public const int StringId2131624070 = 2131624070;
			
			// aapt resource value: 0x7f0e0087
			public const int StringId2131624071 = 2131624071;
			
			// aapt resource value: 0x7f0e0088
			public const int StringId2131624072 = 2131624072;
			
			// aapt resource value: 0x7f0e0089
			public const int StringId2131624073 = 2131624073;
			
			// aapt resource value: 0x7f0e008a
			public const int StringId2131624074 = 2131624074;
			
			// aapt resource value: 0x7f0e008b
			public const int StringId2131624075 = 2131624075;
			
			// aapt resource value: 0x7f0e008c
			public const int StringId2131624076 = 2131624076;
			
			// aapt resource value: 0x7f0e008d
			public const int StringId2131624077 = 2131624077;
			
			// aapt resource value: 0x7f0e008e
			public const int StringId2131624078 = 2131624078;
			
			// aapt resource value: 0x7f0e008f
			public const int StringId2131624079 = 2131624079;
			
			// aapt resource value: 0x7f0e0090
			public const int StringId2131624080 = 2131624080;
			
			static StringIds() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private StringIds() {
			}
		}
	}
}
#pragma warning restore 1591
