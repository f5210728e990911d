/*
 * Declares the managed binding of a Java binder interface, so .NET code can call a remote service
 * through its methods. The interface extends Android.OS.IInterface, and each member carries a
 * Register attribute with three parts: the Java method name, its JNI signature, and a connector
 * string naming a handler method plus the type and assembly where the runtime finds it. Calls on
 * an instance are routed to the Java method whose name and signature match. Most methods return an
 * Android Bundle or an array of Bundles, so callers read results by key rather than through typed
 * return values.
 */
namespace Com.Cyradex.Sdk.Aidl {
	/// <summary>
	/// The first argument is the Java interface name in slash-separated form. The signature slot is
	/// left empty because it applies only to members. The third argument names the invoker type,
	/// which the runtime uses when a Java object implementing this interface reaches managed code
	/// without a managed class of its own.
	/// </summary>
	[Android.Runtime.Register ("com/cyradex/sdk/aidl/IRemoteCyradexService", "", "Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker")]
	public interface IRemoteCyradexService : System.IDisposable, Android.OS.IInterface {

		/// <summary>
		/// Only the getter is registered, so the property is read-only from managed code. "()Z"
		/// means the Java method takes no arguments and returns a boolean, which maps directly onto
		/// C# bool.
		/// </summary>
		bool IsAppRunning {
			[Android.Runtime.Register ("isAppRunning", "()Z", "GetIsAppRunningHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
			get;
		}

		/// <summary>
		/// Follows the same no-argument, boolean-returning pattern as IsAppRunning but binds a
		/// different Java method name, so the two properties are separate remote queries. Changing
		/// either Java name breaks the runtime method lookup, because JNI resolves methods by exact
		/// name and signature.
		/// </summary>
		bool IsRunning {
			[Android.Runtime.Register ("isRunning", "()Z", "GetIsRunningHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
			get;
		}

		/// <summary>
		/// In the descriptor, "Ljava/lang/String;" is one object parameter and each "I" is one int.
		/// So "(Ljava/lang/String;III)" means p0 is a string and p1 to p3 are ints, in that order.
		/// Reordering the C# parameters without also changing the descriptor would make the types
		/// disagree with the Java method.
		/// </summary>
		[Android.Runtime.Register ("addBitmapToMap", "(Ljava/lang/String;III)Landroid/os/Bundle;", "GetAddBitmapToMap_Ljava_lang_String_IIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddBitmapToMap (string p0, int p1, int p2, int p3);

		/// <summary>
		/// A Bundle can appear mid-signature as well as in the return slot. Here the order is
		/// string, Bundle, int, int, and the result comes back as a fresh Bundle reference from the
		/// Java side.
		/// </summary>
		[Android.Runtime.Register ("addEntryToItinerary", "(Ljava/lang/String;Landroid/os/Bundle;II)Landroid/os/Bundle;", "GetAddEntryToItinerary_Ljava_lang_String_Landroid_os_Bundle_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddEntryToItinerary (string p0, Android.OS.Bundle p1, int p2, int p3);

		/// <summary>
		/// A leading "[" marks an array, so "[Landroid/os/Bundle;" is a Bundle array and maps to
		/// Android.OS.Bundle[] in p0. The connector name spells the same thing as "array" because
		/// bracket characters cannot appear in a method name.
		/// </summary>
		[Android.Runtime.Register ("addItinerary", "([Landroid/os/Bundle;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddItinerary_arrayLandroid_os_Bundle_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddItinerary (Android.OS.Bundle[] p0, string p1, int p2);

		/// <summary>
		/// Bundle in, int in, Bundle out. The same "(Landroid/os/Bundle;I)" shape recurs across
		/// several members below, each distinguished only by its Java method name.
		/// </summary>
		[Android.Runtime.Register ("addPoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddPoi_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddPoi (Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Three strings followed by one int. The descriptor lists three "Ljava/lang/String;"
		/// entries before the trailing "I", matching p0 to p3.
		/// </summary>
		[Android.Runtime.Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetAddPoiCategory_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddPoiCategory (string p0, string p1, string p2, int p3);

		/// <summary>
		/// Shares the Bundle-plus-int shape with AddPoi; only the registered Java name
		/// "addStopOffPointToHistory" selects which remote method runs.
		/// </summary>
		[Android.Runtime.Register ("addStopOffPointToHistory", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointToHistory_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddStopOffPointToHistory (Android.OS.Bundle p0, int p1);

		/// <summary>
		/// The Java name is plural ("Points") while the history counterpart above is singular. Both
		/// must be kept exactly as written, since the lookup is by literal name.
		/// </summary>
		[Android.Runtime.Register ("addStopOffPointsToFavorites", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddStopOffPointsToFavorites_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddStopOffPointsToFavorites (Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Another Bundle-plus-int call. The managed name keeps "TMC" in capitals to mirror the
		/// Java name "addTMCEvent".
		/// </summary>
		[Android.Runtime.Register ("addTMCEvent", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetAddTMCEvent_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle AddTMCEvent (Android.OS.Bundle p0, int p1);

		/// <summary>
		/// "()V" means no arguments and no return value. Unlike most members, this call yields no
		/// Bundle, so there is nothing for the caller to inspect afterwards.
		/// </summary>
		[Android.Runtime.Register ("bringApplicationToBackground", "()V", "GetBringApplicationToBackgroundHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		void BringApplicationToBackground ();

		/// <summary>
		/// Takes a Bundle of values plus an int and returns a Bundle, using the same descriptor
		/// shape as AddPoi.
		/// </summary>
		[Android.Runtime.Register ("changeApplicationOptions", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetChangeApplicationOptions_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ChangeApplicationOptions (Android.OS.Bundle p0, int p1);

		/// <summary>
		/// "(I)Landroid/os/Bundle;" takes a single int and returns a Bundle. Many members below,
		/// such as CloseDialogs and EndApplication, use this exact shape.
		/// </summary>
		[Android.Runtime.Register ("clearTMCTable", "(I)Landroid/os/Bundle;", "GetClearTMCTable_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ClearTMCTable (int p0);

		[Android.Runtime.Register ("closeDialogs", "(I)Landroid/os/Bundle;", "GetCloseDialogs_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle CloseDialogs (int p0);

		/// <summary>
		/// Takes one string and two ints. It pairs by name with AddEntryToItinerary, but the
		/// signatures differ: this method takes no Bundle argument.
		/// </summary>
		[Android.Runtime.Register ("deleteEntryInItinerary", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetDeleteEntryInItinerary_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle DeleteEntryInItinerary (string p0, int p1, int p2);

		/// <summary>
		/// Takes one string and one int, so it is narrower than DeleteEntryInItinerary by one int.
		/// </summary>
		[Android.Runtime.Register ("deleteItinerary", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeleteItinerary_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle DeleteItinerary (string p0, int p1);

		[Android.Runtime.Register ("deletePoi", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetDeletePoi_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle DeletePoi (Android.OS.Bundle p0, int p1);

		/// <summary>
		/// Two strings and an int, one string fewer than AddPoiCategory's three.
		/// </summary>
		[Android.Runtime.Register ("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetDeletePoiCategory_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle DeletePoiCategory (string p0, string p1, int p2);

		/// <summary>
		/// EnableExternalGpsInput and DisableExternalGpsInput share the single-int shape and differ
		/// only in Java name.
		/// </summary>
		[Android.Runtime.Register ("disableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetDisableExternalGpsInput_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle DisableExternalGpsInput (int p0);

		[Android.Runtime.Register ("enableExternalGpsInput", "(I)Landroid/os/Bundle;", "GetEnableExternalGpsInput_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle EnableExternalGpsInput (int p0);

		[Android.Runtime.Register ("endApplication", "(I)Landroid/os/Bundle;", "GetEndApplication_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle EndApplication (int p0);

		[Android.Runtime.Register ("errorReport", "(I)Landroid/os/Bundle;", "GetErrorReport_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ErrorReport (int p0);

		/// <summary>
		/// Descriptor "(ILjava/lang/String;III)": an int comes first, then a string, then three
		/// ints. The string is not first here, unlike most string-taking members.
		/// </summary>
		[Android.Runtime.Register ("findNearbyPoi", "(ILjava/lang/String;III)Landroid/os/Bundle;", "GetFindNearbyPoi_ILjava_lang_String_IIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle FindNearbyPoi (int p0, string p1, int p2, int p3, int p4);

		/// <summary>
		/// Compared with FindNearbyPoi, this method takes one extra trailing int and returns
		/// "[Landroid/os/Bundle;", an array of Bundles instead of a single one.
		/// </summary>
		[Android.Runtime.Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)[Landroid/os/Bundle;", "GetFindNearbyPoiList_ILjava_lang_String_IIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] FindNearbyPoiList (int p0, string p1, int p2, int p3, int p4, int p5);

		[Android.Runtime.Register ("flashMessage", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetFlashMessage_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle FlashMessage (string p0, int p1);

		/// <summary>
		/// "Z" is a JNI boolean, so "(ZI)" is a bool followed by an int, mapped to p0 and p1.
		/// </summary>
		[Android.Runtime.Register ("getActualGpsPosition", "(ZI)Landroid/os/Bundle;", "GetGetActualGpsPosition_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetActualGpsPosition (bool p0, int p1);

		/// <summary>
		/// Returns a Bundle array. The parameters are a string, a bool, and two ints, per
		/// "(Ljava/lang/String;ZII)".
		/// </summary>
		[Android.Runtime.Register ("getAddressList", "(Ljava/lang/String;ZII)[Landroid/os/Bundle;", "GetGetAddressList_Ljava_lang_String_ZIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] GetAddressList (string p0, bool p1, int p2, int p3);

		[Android.Runtime.Register ("getApplicationVersion", "(I)Landroid/os/Bundle;", "GetGetApplicationVersion_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetApplicationVersion (int p0);

		/// <summary>
		/// "J" is a 64-bit Java long, matched by C# long. Declaring p1 as int would not match the
		/// registered signature.
		/// </summary>
		[Android.Runtime.Register ("getCoordinatesFromOffset", "(Ljava/lang/String;JI)Landroid/os/Bundle;", "GetGetCoordinatesFromOffset_Ljava_lang_String_JIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetCoordinatesFromOffset (string p0, long p1, int p2);

		[Android.Runtime.Register ("getCurrentSpeedLimit", "(I)Landroid/os/Bundle;", "GetGetCurrentSpeedLimit_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetCurrentSpeedLimit (int p0);

		/// <summary>
		/// GetFavoritesList and GetHistoryList share the "(ZI)[Landroid/os/Bundle;" shape: a bool
		/// and an int in, a Bundle array out.
		/// </summary>
		[Android.Runtime.Register ("getFavoritesList", "(ZI)[Landroid/os/Bundle;", "GetGetFavoritesList_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] GetFavoritesList (bool p0, int p1);

		[Android.Runtime.Register ("getHistoryList", "(ZI)[Landroid/os/Bundle;", "GetGetHistoryList_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] GetHistoryList (bool p0, int p1);

		[Android.Runtime.Register ("getItineraryList", "(Ljava/lang/String;I)[Landroid/os/Bundle;", "GetGetItineraryList_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] GetItineraryList (string p0, int p1);

		/// <summary>
		/// "[I" is an int array, mapped to int[]. It is followed by a plain int, so p0 is the array
		/// and p1 the scalar.
		/// </summary>
		[Android.Runtime.Register ("getLocationAddressInfo", "([II)Landroid/os/Bundle;", "GetGetLocationAddressInfo_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetLocationAddressInfo (int[] p0, int p1);

		/// <summary>
		/// Same "([II)" shape as GetLocationAddressInfo; only the Java name differs.
		/// </summary>
		[Android.Runtime.Register ("getLocationRoadInfo", "([II)Landroid/os/Bundle;", "GetGetLocationRoadInfo_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetLocationRoadInfo (int[] p0, int p1);

		[Android.Runtime.Register ("getMapVersion", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetMapVersion_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetMapVersion (string p0, int p1);

		[Android.Runtime.Register ("getNextInstruction", "(I)Landroid/os/Bundle;", "GetGetNextInstruction_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetNextInstruction (int p0);

		/// <summary>
		/// Takes only an int and returns a Bundle array. The other single-int members return a lone
		/// Bundle.
		/// </summary>
		[Android.Runtime.Register ("getPoiCategoryList", "(I)[Landroid/os/Bundle;", "GetGetPoiCategoryList_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] GetPoiCategoryList (int p0);

		[Android.Runtime.Register ("getPoiList", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetGetPoiList_Ljava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] GetPoiList (string p0, bool p1, int p2);

		[Android.Runtime.Register ("getRouteInfo", "(ZI)Landroid/os/Bundle;", "GetGetRouteInfo_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetRouteInfo (bool p0, int p1);

		[Android.Runtime.Register ("getUniqueDeviceId", "(I)Landroid/os/Bundle;", "GetGetUniqueDeviceId_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GetUniqueDeviceId (int p0);

		[Android.Runtime.Register ("goOnline", "(ZI)Landroid/os/Bundle;", "GetGoOnline_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GoOnline (bool p0, int p1);

		[Android.Runtime.Register ("gpsSwitchOn", "(ZI)Landroid/os/Bundle;", "GetGpsSwitchOn_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle GpsSwitchOn (bool p0, int p1);

		/// <summary>
		/// Three strings, an int array, and an int, matching
		/// "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)" position by position.
		/// </summary>
		[Android.Runtime.Register ("highlightPoi", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[II)Landroid/os/Bundle;", "GetHighlightPoi_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle HighlightPoi (string p0, string p1, string p2, int[] p3, int p4);

		/// <summary>
		/// Unlike the IsAppRunning and IsRunning properties, these Is-named members are methods
		/// that take an int and return a Bundle, not a bool.
		/// </summary>
		[Android.Runtime.Register ("isApplicationInForeground", "(I)Landroid/os/Bundle;", "GetIsApplicationInForeground_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle IsApplicationInForeground (int p0);

		[Android.Runtime.Register ("isApplicationRunning", "(I)Landroid/os/Bundle;", "GetIsApplicationRunning_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle IsApplicationRunning (int p0);

		[Android.Runtime.Register ("loadComputedRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadComputedRoute_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle LoadComputedRoute (string p0, int p1, int p2);

		[Android.Runtime.Register ("loadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetLoadExternalFile_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle LoadExternalFile (string p0, int p1, int p2);

		[Android.Runtime.Register ("loadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetLoadGFFile_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle LoadGFFile (string p0, int p1);

		/// <summary>
		/// Signature "(Ljava/lang/String;ZZI)": a string, two bools, and an int, returning one
		/// Bundle.
		/// </summary>
		[Android.Runtime.Register ("locationFromAddress", "(Ljava/lang/String;ZZI)Landroid/os/Bundle;", "GetLocationFromAddress_Ljava_lang_String_ZZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle LocationFromAddress (string p0, bool p1, bool p2, int p3);

		/// <summary>
		/// Takes the same parameters as LocationFromAddress but returns a Bundle array, so the two
		/// methods differ only in return type and Java name.
		/// </summary>
		[Android.Runtime.Register ("locationFromAddressEx2", "(Ljava/lang/String;ZZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx2_Ljava_lang_String_ZZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] LocationFromAddressEx2 (string p0, bool p1, bool p2, int p3);

		/// <summary>
		/// Drops one bool compared with LocationFromAddressEx2, having "(Ljava/lang/String;ZI)",
		/// and also returns a Bundle array.
		/// </summary>
		[Android.Runtime.Register ("locationFromAddressEx", "(Ljava/lang/String;ZI)[Landroid/os/Bundle;", "GetLocationFromAddressEx_Ljava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle[] LocationFromAddressEx (string p0, bool p1, int p2);

		/// <summary>
		/// The order is int, string, bool, int. The int comes first, as in FindNearbyPoi.
		/// </summary>
		[Android.Runtime.Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)Landroid/os/Bundle;", "GetMakeUserPoiVisible_ILjava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle MakeUserPoiVisible (int p0, string p1, bool p2, int p3);

		/// <summary>
		/// Four ints in, per "(IIII)". MoveBitmap, RemoveBitmap and ShowBitmap all open with an
		/// int.
		/// </summary>
		[Android.Runtime.Register ("moveBitmap", "(IIII)Landroid/os/Bundle;", "GetMoveBitmap_IIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle MoveBitmap (int p0, int p1, int p2, int p3);

		[Android.Runtime.Register ("navigateToAddress", "(Ljava/lang/String;ZII)Landroid/os/Bundle;", "GetNavigateToAddress_Ljava_lang_String_ZIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle NavigateToAddress (string p0, bool p1, int p2, int p3);

		[Android.Runtime.Register ("onMenuCommand", "(III)Landroid/os/Bundle;", "GetOnMenuCommand_IIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle OnMenuCommand (int p0, int p1, int p2);

		[Android.Runtime.Register ("onlineServicesLogin", "(Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "GetOnlineServicesLogin_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle OnlineServicesLogin (string p0, string p1, int p2);

		[Android.Runtime.Register ("onlineServicesSettings", "(I)Landroid/os/Bundle;", "GetOnlineServicesSettings_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle OnlineServicesSettings (int p0);

		[Android.Runtime.Register ("playSoundTTS", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetPlaySoundTTS_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle PlaySoundTTS (string p0, int p1);

		/// <summary>
		/// The argument crosses JNI as an object of the callback interface type named in the
		/// descriptor. The call returns nothing ("V"). UnregisterCallback takes the same parameter
		/// type.
		/// </summary>
		[Android.Runtime.Register ("registerCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetRegisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		void RegisterCallback (Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0);

		[Android.Runtime.Register ("reloadExternalFiles", "(I)Landroid/os/Bundle;", "GetReloadExternalFiles_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ReloadExternalFiles (int p0);

		/// <summary>
		/// Two ints in, "(II)", and a Bundle out. RemoveTMCEvent below has the same shape.
		/// </summary>
		[Android.Runtime.Register ("removeBitmap", "(II)Landroid/os/Bundle;", "GetRemoveBitmap_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle RemoveBitmap (int p0, int p1);

		[Android.Runtime.Register ("removeFavoriteFromList", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetRemoveFavoriteFromList_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle RemoveFavoriteFromList (Android.OS.Bundle p0, int p1);

		[Android.Runtime.Register ("removeTMCEvent", "(II)Landroid/os/Bundle;", "GetRemoveTMCEvent_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle RemoveTMCEvent (int p0, int p1);

		[Android.Runtime.Register ("saveComputedRoute", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSaveComputedRoute_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle SaveComputedRoute (string p0, int p1);

		/// <summary>
		/// This is the only method here whose return type is a primitive int rather than a Bundle.
		/// It is also the only Bundle-returning-style call without a trailing int parameter: it
		/// takes just the string.
		/// </summary>
		[Android.Runtime.Register ("sendGpsData", "(Ljava/lang/String;)I", "GetSendGpsData_Ljava_lang_String_Handler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		int SendGpsData (string p0);

		[Android.Runtime.Register ("setDefaultValues", "(I)Landroid/os/Bundle;", "GetSetDefaultValues_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle SetDefaultValues (int p0);

		[Android.Runtime.Register ("setPoiWarning", "(Landroid/os/Bundle;I)Landroid/os/Bundle;", "GetSetPoiWarning_Landroid_os_Bundle_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle SetPoiWarning (Android.OS.Bundle p0, int p1);

		[Android.Runtime.Register ("setRoute", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetSetRoute_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle SetRoute (string p0, int p1, int p2);

		/// <summary>
		/// Int, bool, int, per "(IZI)".
		/// </summary>
		[Android.Runtime.Register ("showBitmap", "(IZI)Landroid/os/Bundle;", "GetShowBitmap_IZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ShowBitmap (int p0, bool p1, int p2);

		/// <summary>
		/// An int array followed by two ints, "([III)"; ShowRectangleOnMap below takes the array
		/// and only one int.
		/// </summary>
		[Android.Runtime.Register ("showCoordinatesOnMap", "([III)Landroid/os/Bundle;", "GetShowCoordinatesOnMap_arrayIIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ShowCoordinatesOnMap (int[] p0, int p1, int p2);

		[Android.Runtime.Register ("showHierarchyDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZI)Landroid/os/Bundle;", "GetShowHierarchyDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ShowHierarchyDialog (string p0, string p1, string p2, bool p3, int p4);

		/// <summary>
		/// String, int, bool, int, per "(Ljava/lang/String;IZI)". The bool sits between the two
		/// ints.
		/// </summary>
		[Android.Runtime.Register ("showMessage", "(Ljava/lang/String;IZI)Landroid/os/Bundle;", "GetShowMessage_Ljava_lang_String_IZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ShowMessage (string p0, int p1, bool p2, int p3);

		[Android.Runtime.Register ("showRectangleOnMap", "([II)Landroid/os/Bundle;", "GetShowRectangleOnMap_arrayIIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle ShowRectangleOnMap (int[] p0, int p1);

		[Android.Runtime.Register ("skipNextWaypoint", "(I)Landroid/os/Bundle;", "GetSkipNextWaypoint_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle SkipNextWaypoint (int p0);

		/// <summary>
		/// "(Z)V" takes a single bool and returns nothing. StartNavi below has the same shape.
		/// </summary>
		[Android.Runtime.Register ("soundMutex", "(Z)V", "GetSoundMutex_ZHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		void SoundMutex (bool p0);

		[Android.Runtime.Register ("startNavi", "(Z)V", "GetStartNavi_ZHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		void StartNavi (bool p0);

		/// <summary>
		/// Bundle, int, bool, int, per "(Landroid/os/Bundle;IZI)". Unlike the void StartNavi, this
		/// call returns a Bundle.
		/// </summary>
		[Android.Runtime.Register ("startNavigation", "(Landroid/os/Bundle;IZI)Landroid/os/Bundle;", "GetStartNavigation_Landroid_os_Bundle_IZIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle StartNavigation (Android.OS.Bundle p0, int p1, bool p2, int p3);

		[Android.Runtime.Register ("stopNavigation", "(I)Landroid/os/Bundle;", "GetStopNavigation_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle StopNavigation (int p0);

		[Android.Runtime.Register ("switchMap", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetSwitchMap_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle SwitchMap (string p0, int p1);

		/// <summary>
		/// TripStart and TripAddUserEvent both take a string and two ints, while TripEnd takes only
		/// an int.
		/// </summary>
		[Android.Runtime.Register ("tripAddUserEvent", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripAddUserEvent_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle TripAddUserEvent (string p0, int p1, int p2);

		[Android.Runtime.Register ("tripEnd", "(I)Landroid/os/Bundle;", "GetTripEnd_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle TripEnd (int p0);

		[Android.Runtime.Register ("tripStart", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetTripStart_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle TripStart (string p0, int p1, int p2);

		/// <summary>
		/// UnloadExternalFile mirrors LoadExternalFile's "(Ljava/lang/String;II)" shape, and
		/// UnloadGFFile mirrors LoadGFFile's "(Ljava/lang/String;I)".
		/// </summary>
		[Android.Runtime.Register ("unloadExternalFile", "(Ljava/lang/String;II)Landroid/os/Bundle;", "GetUnloadExternalFile_Ljava_lang_String_IIHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle UnloadExternalFile (string p0, int p1, int p2);

		[Android.Runtime.Register ("unloadGFFile", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetUnloadGFFile_Ljava_lang_String_IHandler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		Android.OS.Bundle UnloadGFFile (string p0, int p1);

		/// <summary>
		/// Takes the same callback parameter type as RegisterCallback and returns nothing, per "V".
		/// </summary>
		[Android.Runtime.Register ("unregisterCallback", "(Lcom/cyradex/sdk/aidl/IRemoteServiceCallback;)V", "GetUnregisterCallback_Lcom_elvitix_aidl_IRemoteServiceCallback_Handler:Com.Cyradex.Sdk.Aidl.IRemoteCyradexServiceInvoker, ElviTix")]
		void UnregisterCallback (Com.Cyradex.Sdk.Aidl.IRemoteServiceCallback p0);

	}
}
