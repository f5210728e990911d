/*
 * Exposes a Java class's integer constants and static methods to managed code through JNI. Each
 * wrapper method looks up its Java method ID on first use and caches it in a static field. It then
 * turns managed strings into Java local references, packs the arguments into a stack-allocated
 * JValue array, and calls the static Java method. The result comes back as a .NET string, a
 * wrapped Java object or a Java-backed list. All wrappers share the class reference that class_ref
 * resolves and cache their own method ID, and none of them holds instance state, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi {


	/// <summary>
	/// The Register name must match the Java class's JNI path exactly, because class_ref and every
	/// method lookup use it. DoNotGenerateAcw=true binds to an existing Java class instead of
	/// producing a callable wrapper, so that class must be present in the app's Java code at
	/// runtime.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiPoi", DoNotGenerateAcw=true)]
	public class ApiPoi : global::Java.Lang.Object {

		/// <summary>
		/// Starts as zero and is filled by FindClass on the first access to class_ref; every
		/// wrapper method in this class shares this one cached reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the resolved class, so only the
		/// first access does the lookup by name and later accesses return the cached reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/ApiPoi", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper binds, which the Java.Lang.Object base uses when it
		/// works with instances of this type; it reuses the cached class_ref, so no extra lookup
		/// happens.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass to tell the base class which managed type corresponds to that
		/// Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ApiPoi); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether the wrapper
		/// takes over the given reference. There is no public constructor, so managed code cannot
		/// create new Java instances through this type.
		/// </summary>
		protected ApiPoi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each Register attribute ties a constant to the Java static field of that name, and the
		/// values must match the Java side. Because these are C# const fields, callers copy the
		/// value in at compile time, so changing one here only affects callers once they are
		/// rebuilt. Every value is distinct, so a number maps back to at most one name. The values
		/// run from 1 to 255 but are not contiguous, so they cannot serve as dense array indices.
		/// </summary>
		[Register ("ABBEY")]
		public const int Abbey = 84;
		[Register ("AIRLINE_ACCESS")]
		public const int AirlineAccess = 153;
		[Register ("AIRPORT")]
		public const int Airport = 44;
		[Register ("AMUSEMENT_PARK")]
		public const int AmusementPark = 85;
		[Register ("ARTS_CENTRE")]
		public const int ArtsCentre = 86;
		[Register ("ATM")]
		public const int Atm = 53;
		[Register ("BANK")]
		public const int Bank = 14;
		[Register ("BEACH")]
		public const int Beach = 55;
		[Register ("BOVAG_GARAGE")]
		public const int BovagGarage = 62;
		[Register ("BREAKDOWN_SERVICE")]
		public const int BreakdownService = 81;
		[Register ("BUILDING_FOOTPRINT")]
		public const int BuildingFootprint = 87;
		[Register ("BUSINESS_FACILITY")]
		public const int BusinessFacility = 43;
		[Register ("BUS_STATION")]
		public const int BusStation = 45;
		[Register ("CAFE_PUB")]
		public const int CafePub = 70;
		[Register ("CAMPING_GROUND")]
		public const int CampingGround = 28;
		[Register ("CARAVAN_SITE")]
		public const int CaravanSite = 29;
		[Register ("CARGO_CENTRE")]
		public const int CargoCentre = 25;
		[Register ("CAR_DEALER")]
		public const int CarDealer = 205;
		[Register ("CAR_RACETRACK")]
		public const int CarRacetrack = 108;
		[Register ("CAR_REPAIR_FACILITY")]
		public const int CarRepairFacility = 200;
		[Register ("CAR_SHIPPING_TERMINAL")]
		public const int CarShippingTerminal = 26;
		[Register ("CASH_DISPENSER")]
		public const int CashDispenser = 204;
		[Register ("CASINO")]
		public const int Casino = 22;
		[Register ("CASTLE")]
		public const int Castle = 88;
		[Register ("CEMETERY")]
		public const int Cemetery = 79;
		[Register ("CHURCH")]
		public const int Church = 89;
		[Register ("CINEMA")]
		public const int Cinema = 23;
		[Register ("CITY_HALL")]
		public const int CityHall = 9;
		[Register ("COACH_AND_LORRY_PARKING")]
		public const int CoachAndLorryParking = 30;
		[Register ("COLLEGE_UNIVERSITY")]
		public const int CollegeUniversity = 42;
		[Register ("COMMERCIAL_BUILDING")]
		public const int CommercialBuilding = 76;
		[Register ("COMMUNITY_CENTRE")]
		public const int CommunityCentre = 31;
		[Register ("COMPANY")]
		public const int Company = 52;
		[Register ("CONCERT_HALL")]
		public const int ConcertHall = 61;
		[Register ("CONDOMINIUM")]
		public const int Condominium = 75;
		[Register ("CONVENTION_CENTRE")]
		public const int ConventionCentre = 71;
		[Register ("COURTHOUSE")]
		public const int Courthouse = 58;
		[Register ("CULTURAL_CENTRE")]
		public const int CulturalCentre = 5;
		[Register ("DENTIST")]
		public const int Dentist = 68;
		[Register ("DEPARTEMENT_STORE")]
		public const int DepartementStore = 13;
		[Register ("DOCTOR")]
		public const int Doctor = 67;
		[Register ("EMBASSY")]
		public const int Embassy = 33;
		[Register ("EMERGENCY_CALL_STATION")]
		public const int EmergencyCallStation = 48;
		[Register ("EMERGENCY_MEDICAL_SERVICE")]
		public const int EmergencyMedicalService = 49;
		[Register ("ENTERTAINMENT")]
		public const int Entertainment = 83;
		[Register ("EXHIBITION_CENTRE")]
		public const int ExhibitionCentre = 46;
		[Register ("FACTORY_GROUND_PHILIPS")]
		public const int FactoryGroundPhilips = 90;
		[Register ("FERRY_TERMINAL")]
		public const int FerryTerminal = 152;
		[Register ("FIRE_BRIGADE")]
		public const int FireBrigade = 50;
		[Register ("FIRST_AID_POST")]
		public const int FirstAidPost = 11;
		[Register ("FOREST_AREA")]
		public const int ForestArea = 160;
		[Register ("FORTRESS")]
		public const int Fortress = 91;
		[Register ("FREEPORT")]
		public const int Freeport = 51;
		[Register ("FRONTIER_CROSSING")]
		public const int FrontierCrossing = 34;
		[Register ("GOLF_COURSE")]
		public const int GolfCourse = 92;
		[Register ("GOVERNMENT_OFFICE")]
		public const int GovernmentOffice = 111;
		[Register ("HIPPODROME")]
		public const int Hippodrome = 54;
		[Register ("HOLIDAY_AREA")]
		public const int HolidayArea = 93;
		[Register ("HOSPITAL_POYCLINIC")]
		public const int HospitalPoyclinic = 7;
		[Register ("HOTEL_OR_MOTEL")]
		public const int HotelOrMotel = 202;
		[Register ("ICE_SKATING_RINK")]
		public const int IceSkatingRink = 57;
		[Register ("IMPORTANT_TOURIST_ATTRACTION")]
		public const int ImportantTouristAttraction = 155;
		[Register ("INDUSTRIAL_BUILDING")]
		public const int IndustrialBuilding = 77;
		[Register ("KINDERGARTEN")]
		public const int Kindergarten = 47;
		[Register ("LEISURE_CENTRE")]
		public const int LeisureCentre = 72;
		[Register ("LIBRARY")]
		public const int Library = 94;
		[Register ("LIGHTHOUSE")]
		public const int Lighthouse = 95;
		[Register ("MILITARY_CEMETERY")]
		public const int MilitaryCemetery = 96;
		[Register ("MILITARY_INSTALLATION")]
		public const int MilitaryInstallation = 161;
		[Register ("MONASTERY")]
		public const int Monastery = 97;
		[Register ("MONUMENT")]
		public const int Monument = 98;
		[Register ("MOTORING_ORGANIZATION_OFFICE")]
		public const int MotoringOrganizationOffice = 35;
		[Register ("MOUNTAIN_PASS")]
		public const int MountainPass = 109;
		[Register ("MOUNTAIN_PEAK")]
		public const int MountainPeak = 59;
		[Register ("MUSEUM")]
		public const int Museum = 3;
		[Register ("MUSIC_CENTRE")]
		public const int MusicCentre = 66;
		[Register ("NATIVES_RESERVATION")]
		public const int NativesReservation = 78;
		[Register ("NATURAL_RESERVE")]
		public const int NaturalReserve = 99;
		[Register ("NIGHTLIFE")]
		public const int Nightlife = 73;
		[Register ("OPEN_PARKING_AREA")]
		public const int OpenParkingArea = 154;
		[Register ("OPERA")]
		public const int Opera = 60;
		[Register ("PARKING_GARAGE")]
		public const int ParkingGarage = 150;
		[Register ("PARK_AND_RECREATION_AREA")]
		public const int ParkAndRecreationArea = 159;
		[Register ("PETROL_STATION")]
		public const int PetrolStation = 201;
		[Register ("PHARMACY")]
		public const int Pharmacy = 12;
		[Register ("PLACE_OF_WORSHIP")]
		public const int PlaceOfWorship = 151;
		[Register ("POLICE_STATION")]
		public const int PoliceStation = 8;
		[Register ("POST_OFFICE")]
		public const int PostOffice = 10;
		[Register ("PRISON")]
		public const int Prison = 100;
		[Register ("PUBLIC_PHONE")]
		public const int PublicPhone = 16;
		[Register ("PUBLIC_TRANSPORT_STOP")]
		public const int PublicTransportStop = 162;
		[Register ("RAILWAY_STATION")]
		public const int RailwayStation = 156;
		[Register ("RECREATION_FACILITY")]
		public const int RecreationFacility = 36;
		[Register ("RENT_A_CAR_FACILITY")]
		public const int RentACarFacility = 1;
		[Register ("RENT_A_CAR_PARKING")]
		public const int RentACarParking = 107;
		[Register ("RESTAURANT")]
		public const int Restaurant = 203;
		[Register ("RESTAURANT_AREA")]
		public const int RestaurantArea = 56;
		[Register ("REST_AREA")]
		public const int RestArea = 157;
		[Register ("ROAD_SIDE_DINER")]
		public const int RoadSideDiner = 37;
		[Register ("ROCKS")]
		public const int Rocks = 101;
		[Register ("SCENIC_PANORAMIC_VIEW")]
		public const int ScenicPanoramicView = 20;
		[Register ("SCHOOL")]
		public const int School = 38;
		[Register ("SHOP")]
		public const int Shop = 158;
		[Register ("SHOPPING_CENTRE")]
		public const int ShoppingCentre = 39;
		[Register ("SKATING_RINK")]
		public const int SkatingRink = 64;
		[Register ("SKI_LIFT_STATION")]
		public const int SkiLiftStation = 18;
		[Register ("SPORTS_CENTRE")]
		public const int SportsCentre = 6;
		[Register ("SPORTS_HALL")]
		public const int SportsHall = 102;
		[Register ("STADIUM")]
		public const int Stadium = 40;
		[Register ("STATE_POLICE_OFFICE")]
		public const int StatePoliceOffice = 103;
		[Register ("SWIMMING_POOL")]
		public const int SwimmingPool = 110;
		[Register ("TENNIS_COURT")]
		public const int TennisCourt = 63;
		[Register ("THEATRE")]
		public const int Theatre = 4;
		[Register ("TOLL")]
		public const int Toll = 41;
		[Register ("TOURIST_INFORMATION_OFFICE")]
		public const int TouristInformationOffice = 2;
		[Register ("TRANSPORT_COMPANY")]
		public const int TransportCompany = 21;
		[Register ("TRAVEL_AGENCY")]
		public const int TravelAgency = 15;
		/// <summary>
		/// At 255, this is the highest value in the set and sits well apart from the rest.
		/// </summary>
		[Register ("USERDEFINE")]
		public const int Userdefine = 255;
		[Register ("VEHICLE_EQUIPMENT_PROVIDER")]
		public const int VehicleEquipmentProvider = 82;
		[Register ("VETERINARIAN")]
		public const int Veterinarian = 69;
		[Register ("WALKING_AREA")]
		public const int WalkingArea = 104;
		[Register ("WAREHOUSE")]
		public const int Warehouse = 17;
		[Register ("WATER_MILL")]
		public const int WaterMill = 105;
		[Register ("WATER_SPORT")]
		public const int WaterSport = 65;
		[Register ("WINDMILL")]
		public const int Windmill = 106;
		[Register ("WINERY")]
		public const int Winery = 24;
		[Register ("YACHT_BASIN")]
		public const int YachtBasin = 74;
		[Register ("ZOO")]
		public const int Zoo = 19;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='addPoi' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Poi'] and parameter[2][@type='int']]"
		[Register ("addPoi", "(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;", "")]
		public static unsafe string AddPoi (global::Com.Cyradex.Sdk.Remoteapi.Model.Poi p0, int p1)
		{
			// The method ID is looked up only once, on the first call, and reused after that. The
			// signature string must match the Java method exactly, here a Poi and an int returning
			// a String, or the lookup fails.
			if (id_addPoi_Lcom_elvitix_remoteapi_model_Poi_I == IntPtr.Zero)
				id_addPoi_Lcom_elvitix_remoteapi_model_Poi_I = JNIEnv.GetStaticMethodID (class_ref, "addPoi", "(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;");
			// The two-slot array lives only for the duration of this call. p0 is passed through
			// its existing Java handle, so no new local reference is created and, unlike the
			// string-taking methods, no try/finally cleanup is needed.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// GetString with TransferLocalRef converts the returned java.lang.String into a .NET
			// string and releases the returned local reference, so repeated calls do not build up
			// references.
			var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_addPoi_Lcom_elvitix_remoteapi_model_Poi_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}
		/// <summary>
		/// Zero means the ID has not been looked up yet; once it is set, the same ID serves every
		/// later call.
		/// </summary>
		static IntPtr id_addPoi_Lcom_elvitix_remoteapi_model_Poi_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='addPoiCategory' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public static unsafe void AddPoiCategory (string p0, string p1, string p2, int p3)
		{
			// The signature takes three strings and an int and returns void, so the three string
			// arguments each need a Java string created and cleaned up around the call.
			if (id_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V");
			// Each NewString creates a new Java local reference that this method owns and must
			// delete itself; these three are the only references it creates.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The try/finally makes the local references get deleted even when the Java call ends
			// with an exception.
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// The int goes in by value as the fourth slot, after the three string handles,
				// matching the order in the signature.
				__args [3] = new JValue (p3);
				// The call returns nothing, so its only effect is whatever the Java method does.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, __args);
			} finally {
				// Local references are deleted straight away, because JNI's local reference table
				// is limited and a thread making many calls without returning to Java would
				// otherwise fill it.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
		/// <summary>
		/// This is the cached ID for the three-string, one-int overload. It is separate from every
		/// other method's field, so each Java method is resolved once.
		/// </summary>
		static IntPtr id_addPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='deletePoi' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Poi'] and parameter[2][@type='int']]"
		[Register ("deletePoi", "(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;", "")]
		public static unsafe string DeletePoi (global::Com.Cyradex.Sdk.Remoteapi.Model.Poi p0, int p1)
		{
			// Follows the same pattern as AddPoi, a Poi handle and an int in and a String out, but
			// resolves a different Java method and caches it in its own field.
			if (id_deletePoi_Lcom_elvitix_remoteapi_model_Poi_I == IntPtr.Zero)
				id_deletePoi_Lcom_elvitix_remoteapi_model_Poi_I = JNIEnv.GetStaticMethodID (class_ref, "deletePoi", "(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;");
			// There is no string argument, so the Poi is passed by its handle and no local
			// reference needs cleaning up.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The returned Java string is converted and its local reference is released in a
			// single step.
			var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_deletePoi_Lcom_elvitix_remoteapi_model_Poi_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}
		/// <summary>
		/// Zero until the first DeletePoi call resolves it.
		/// </summary>
		static IntPtr id_deletePoi_Lcom_elvitix_remoteapi_model_Poi_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='deletePoiCategory' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public static unsafe void DeletePoiCategory (string p0, string p1, int p2)
		{
			// Works like AddPoiCategory but with two strings and an int; the JValue array has
			// three slots to match the signature.
			if (id_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)V");
			// Two local references are created here and both are deleted in the finally block
			// below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Cleanup is guaranteed whether the Java method returns normally or throws.
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I, __args);
			} finally {
				// Both references are deleted in every case, so calling this method repeatedly
				// does not grow the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Holds the ID for the two-string, one-int deletePoiCategory signature.
		/// </summary>
		static IntPtr id_deletePoiCategory_Ljava_lang_String_Ljava_lang_String_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='findNearbyPoi' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("findNearbyPoi", "(ILjava/lang/String;III)Lcom/cyradex/sdk/remoteapi/model/Poi;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Poi FindNearbyPoi (int p0, string p1, int p2, int p3, int p4)
		{
			// Only the second parameter is a string. The slots are filled in signature order: slot
			// 0 is p0, slot 1 is the handle for p1, and slots 2 to 4 are p2 to p4, matching int,
			// String, int, int, int.
			if (id_findNearbyPoi_ILjava_lang_String_III == IntPtr.Zero)
				id_findNearbyPoi_ILjava_lang_String_III = JNIEnv.GetStaticMethodID (class_ref, "findNearbyPoi", "(ILjava/lang/String;III)Lcom/cyradex/sdk/remoteapi/model/Poi;");
			// This is the only local reference the method creates, and the finally block releases
			// it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				// GetObject wraps the returned handle in a managed Poi and takes over the returned
				// local reference. The result is captured inside the try, so the finally block
				// still deletes the string reference after the value is obtained.
				var __rsval = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi> (JNIEnv.CallStaticObjectMethod  (class_ref, id_findNearbyPoi_ILjava_lang_String_III, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// This runs after the return value has already been captured, so deleting the
				// argument string does not affect the returned Poi.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Cached ID for the five-argument findNearbyPoi signature.
		/// </summary>
		static IntPtr id_findNearbyPoi_ILjava_lang_String_III;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='findNearbyPoiList' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi> FindNearbyPoiList (int p0, string p1, int p2, int p3, int p4, int p5)
		{
			// The JNI signature declares a java.util.ArrayList return, but the method exposes it
			// as an IList of Poi. The argument order matches FindNearbyPoi with one extra trailing
			// int in slot 5.
			if (id_findNearbyPoiList_ILjava_lang_String_IIII == IntPtr.Zero)
				id_findNearbyPoiList_ILjava_lang_String_IIII = JNIEnv.GetStaticMethodID (class_ref, "findNearbyPoiList", "(ILjava/lang/String;IIII)Ljava/util/ArrayList;");
			// The single string argument is turned into a local reference that the finally block
			// below releases.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				// FromJniHandle wraps the returned ArrayList as a Java-backed list and takes over
				// the local reference, so reading elements goes through JNI and yields Poi
				// wrappers.
				var __rsval = global::Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_findNearbyPoiList_ILjava_lang_String_IIII, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// Deleting the argument string does not touch the returned list's reference, which
				// the wrapper now owns.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Cached ID for the six-argument findNearbyPoiList signature.
		/// </summary>
		static IntPtr id_findNearbyPoiList_ILjava_lang_String_IIII;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='getPoiCategoryList' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPoiCategoryList", "(I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory> GetPoiCategoryList (int p0)
		{
			// The only argument is an int, so nothing is allocated on the Java side before the
			// call and no try/finally is needed.
			if (id_getPoiCategoryList_I == IntPtr.Zero)
				id_getPoiCategoryList_I = JNIEnv.GetStaticMethodID (class_ref, "getPoiCategoryList", "(I)Ljava/util/ArrayList;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned ArrayList is wrapped as a Java-backed list of PoiCategory, which takes
			// over the returned local reference.
			var __rsval = global::Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPoiCategoryList_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}
		/// <summary>
		/// Zero until the first GetPoiCategoryList call looks it up.
		/// </summary>
		static IntPtr id_getPoiCategoryList_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='getPoiList' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register ("getPoiList", "(Ljava/lang/String;ZI)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi> GetPoiList (string p0, bool p1, int p2)
		{
			// The signature is String, boolean, int, returning an ArrayList; the Z in the
			// signature is JNI's code for boolean.
			if (id_getPoiList_Ljava_lang_String_ZI == IntPtr.Zero)
				id_getPoiList_Ljava_lang_String_ZI = JNIEnv.GetStaticMethodID (class_ref, "getPoiList", "(Ljava/lang/String;ZI)Ljava/util/ArrayList;");
			// The one string argument becomes a local reference that is released in the finally
			// block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				// The bool is passed by value as a JNI boolean in the middle slot, matching the Z
				// in the signature.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// The result is wrapped as a Java-backed list of Poi before the finally block
				// deletes the argument string.
				var __rsval = global::Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPoiList_Ljava_lang_String_ZI, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Cached ID for the String, boolean, int overload of getPoiList.
		/// </summary>
		static IntPtr id_getPoiList_Ljava_lang_String_ZI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='makeUserPoiVisible' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)V", "")]
		public static unsafe void MakeUserPoiVisible (int p0, string p1, bool p2, int p3)
		{
			// The argument order is int, String, boolean, int with a void return, so only p1 needs
			// a Java string and cleanup.
			if (id_makeUserPoiVisible_ILjava_lang_String_ZI == IntPtr.Zero)
				id_makeUserPoiVisible_ILjava_lang_String_ZI = JNIEnv.GetStaticMethodID (class_ref, "makeUserPoiVisible", "(ILjava/lang/String;ZI)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// The bool goes in the third slot as a JNI boolean, after the string handle in
				// slot 1.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// There is no return value; the call's only effect is on the Java side.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_makeUserPoiVisible_ILjava_lang_String_ZI, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Cached ID for makeUserPoiVisible, resolved on the first call.
		/// </summary>
		static IntPtr id_makeUserPoiVisible_ILjava_lang_String_ZI;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='setPoiWarning' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.PoiCategory'] and parameter[2][@type='int']]"
		[Register ("setPoiWarning", "(Lcom/cyradex/sdk/remoteapi/model/PoiCategory;I)Lcom/cyradex/sdk/remoteapi/model/PoiCategory;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory SetPoiWarning (global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory p0, int p1)
		{
			// Passes a PoiCategory by its handle together with an int, and returns a PoiCategory
			// built from whatever the Java method returns rather than from p0.
			if (id_setPoiWarning_Lcom_elvitix_remoteapi_model_PoiCategory_I == IntPtr.Zero)
				id_setPoiWarning_Lcom_elvitix_remoteapi_model_PoiCategory_I = JNIEnv.GetStaticMethodID (class_ref, "setPoiWarning", "(Lcom/cyradex/sdk/remoteapi/model/PoiCategory;I)Lcom/cyradex/sdk/remoteapi/model/PoiCategory;");
			// Both arguments go in without creating new local references, so this method needs no
			// cleanup block.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// GetObject wraps the returned handle as a managed PoiCategory and takes over the
			// returned local reference.
			var __rsval = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory> (JNIEnv.CallStaticObjectMethod  (class_ref, id_setPoiWarning_Lcom_elvitix_remoteapi_model_PoiCategory_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}
		/// <summary>
		/// Cached ID for setPoiWarning's PoiCategory, int signature.
		/// </summary>
		static IntPtr id_setPoiWarning_Lcom_elvitix_remoteapi_model_PoiCategory_I;
	}
}
