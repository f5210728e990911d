/*
 * Wraps a Java options object for C# code through JNI. Each int property and HomePosition read or
 * write the matching public Java field directly. The string properties instead call Java getter
 * and setter methods, and a C# subclass can override them so that Java callers reach the override.
 * Field and method IDs are looked up on first use and cached in static IntPtr fields, resolved
 * against class_ref, which caches the Java class handle. No value is kept on the C# side, so every
 * access goes to the Java object behind Handle. ReadBundle and WriteBundle convert between an
 * instance and an Android Bundle, and LOAD_RESTRICTIONS holds bit-flag constants.
 */
using System;
using Android.Runtime;

namespace Com.Cyradex.Sdk.Remoteapi.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/Options", DoNotGenerateAcw=true)]
	public class Options : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for ClockFormat. IntPtr.Zero means it has not been resolved yet. The
		/// field is static because a field ID belongs to the Java class rather than to one object,
		/// so a single lookup serves every Options instance and every thread.
		/// </summary>
		static IntPtr ClockFormat_jfieldId;
		/// <summary>
		/// The Register name must match the Java field, while the C# property name may differ. The
		/// accessors themselves locate the field by the string they pass to GetFieldID.
		/// </summary>
		[global::Android.Runtime.Register ("ClockFormat")]
		public int ClockFormat {
			// The first accessor to run resolves the ID, so either get or set may be called first.
			get {
				// Signature "I" means a Java int. If the Java class has no int field of this name,
				// the failure shows up here on first access, not when the class loads. Two threads
				// racing through this check both resolve the same ID, so the duplicate write does
				// no harm.
				if (ClockFormat_jfieldId == IntPtr.Zero)
					ClockFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "ClockFormat", "I");
				// Reads the live value from the Java object on every call, with nothing cached in
				// C#. If Java code changes the field between two reads, the second read sees the
				// change. Handle must refer to a live Java object.
				return JNIEnv.GetIntField (Handle, ClockFormat_jfieldId);
			}
			set {
				// The setter repeats the guarded lookup because a caller may set the property
				// without ever reading it.
				if (ClockFormat_jfieldId == IntPtr.Zero)
					ClockFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "ClockFormat", "I");
				// Writes the int straight into the Java field with no range or validity check. For
				// example, setting -1 stores -1, and the next get returns -1.
				JNIEnv.SetField (Handle, ClockFormat_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for DistanceUnit, shared by its getter and setter. It stays IntPtr.Zero until
		/// one of them runs and resolves it against class_ref with signature "I".
		/// </summary>
		static IntPtr DistanceUnit_jfieldId;
		[global::Android.Runtime.Register ("DistanceUnit")]
		public int DistanceUnit {
			get {
				if (DistanceUnit_jfieldId == IntPtr.Zero)
					DistanceUnit_jfieldId = JNIEnv.GetFieldID (class_ref, "DistanceUnit", "I");
				return JNIEnv.GetIntField (Handle, DistanceUnit_jfieldId);
			}
			set {
				if (DistanceUnit_jfieldId == IntPtr.Zero)
					DistanceUnit_jfieldId = JNIEnv.GetFieldID (class_ref, "DistanceUnit", "I");
				JNIEnv.SetField (Handle, DistanceUnit_jfieldId, value);
			}
		}

		/// <summary>
		/// GPSUnits uses the same read-through pattern: each get is a fresh JNI read and each set a
		/// direct write, with no C# copy of the value in between.
		/// </summary>
		static IntPtr GPSUnits_jfieldId;
		[global::Android.Runtime.Register ("GPSUnits")]
		public int GPSUnits {
			get {
				if (GPSUnits_jfieldId == IntPtr.Zero)
					GPSUnits_jfieldId = JNIEnv.GetFieldID (class_ref, "GPSUnits", "I");
				return JNIEnv.GetIntField (Handle, GPSUnits_jfieldId);
			}
			set {
				if (GPSUnits_jfieldId == IntPtr.Zero)
					GPSUnits_jfieldId = JNIEnv.GetFieldID (class_ref, "GPSUnits", "I");
				JNIEnv.SetField (Handle, GPSUnits_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for HomePosition, an object field whose JNI signature names the Position
		/// class. Unlike the int fields, its accessors must create and release JNI references.
		/// </summary>
		static IntPtr HomePosition_jfieldId;
		[global::Android.Runtime.Register ("HomePosition")]
		public global::Com.Cyradex.Sdk.Remoteapi.Model.Position HomePosition {
			get {
				if (HomePosition_jfieldId == IntPtr.Zero)
					HomePosition_jfieldId = JNIEnv.GetFieldID (class_ref, "HomePosition", "Lcom/cyradex/sdk/remoteapi/model/Position;");
				// GetObjectField returns a new local reference to the Position stored in the Java
				// field, or IntPtr.Zero when that field is null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, HomePosition_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which wraps it as a
				// Position and releases it, so the getter leaks nothing. A null field comes back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Position> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (HomePosition_jfieldId == IntPtr.Zero)
					HomePosition_jfieldId = JNIEnv.GetFieldID (class_ref, "HomePosition", "Lcom/cyradex/sdk/remoteapi/model/Position;");
				// ToLocalJniHandle makes a local reference to the Java object behind value. A null
				// value gives IntPtr.Zero, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Once stored, the Java field keeps the object reachable by itself, so the
					// local reference is needed only for the duration of this call.
					JNIEnv.SetField (Handle, HomePosition_jfieldId, native_value);
				} finally {
					// Deleted in finally so the local reference is freed even if SetField throws.
					// JNI local references are limited per native frame, so leaking one on every
					// set inside a loop could exhaust them.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// KeyboardType is a plain Java int. Any int the caller passes is written unchanged, and
		/// what particular values mean is decided by whatever code reads the field.
		/// </summary>
		static IntPtr KeyboardType_jfieldId;
		[global::Android.Runtime.Register ("KeyboardType")]
		public int KeyboardType {
			get {
				if (KeyboardType_jfieldId == IntPtr.Zero)
					KeyboardType_jfieldId = JNIEnv.GetFieldID (class_ref, "KeyboardType", "I");
				return JNIEnv.GetIntField (Handle, KeyboardType_jfieldId);
			}
			set {
				if (KeyboardType_jfieldId == IntPtr.Zero)
					KeyboardType_jfieldId = JNIEnv.GetFieldID (class_ref, "KeyboardType", "I");
				JNIEnv.SetField (Handle, KeyboardType_jfieldId, value);
			}
		}

		/// <summary>
		/// The b-prefixed fields from here on are still Java ints (signature "I"), not booleans.
		/// Callers pass and receive int values, and no conversion to or from bool happens in this
		/// class.
		/// </summary>
		static IntPtr bAllowClosedRoads_jfieldId;
		/// <summary>
		/// The C# name starts with a capital letter, but the GetFieldID strings below must keep the
		/// exact case-sensitive Java name. Renaming only the C# property is harmless; changing the
		/// strings is not.
		/// </summary>
		[global::Android.Runtime.Register ("bAllowClosedRoads")]
		public int BAllowClosedRoads {
			get {
				if (bAllowClosedRoads_jfieldId == IntPtr.Zero)
					bAllowClosedRoads_jfieldId = JNIEnv.GetFieldID (class_ref, "bAllowClosedRoads", "I");
				return JNIEnv.GetIntField (Handle, bAllowClosedRoads_jfieldId);
			}
			set {
				if (bAllowClosedRoads_jfieldId == IntPtr.Zero)
					bAllowClosedRoads_jfieldId = JNIEnv.GetFieldID (class_ref, "bAllowClosedRoads", "I");
				JNIEnv.SetField (Handle, bAllowClosedRoads_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID cache for bAvoidFerries. It is shared by all instances and threads and written
		/// only while it is still IntPtr.Zero.
		/// </summary>
		static IntPtr bAvoidFerries_jfieldId;
		[global::Android.Runtime.Register ("bAvoidFerries")]
		public int BAvoidFerries {
			get {
				if (bAvoidFerries_jfieldId == IntPtr.Zero)
					bAvoidFerries_jfieldId = JNIEnv.GetFieldID (class_ref, "bAvoidFerries", "I");
				return JNIEnv.GetIntField (Handle, bAvoidFerries_jfieldId);
			}
			set {
				if (bAvoidFerries_jfieldId == IntPtr.Zero)
					bAvoidFerries_jfieldId = JNIEnv.GetFieldID (class_ref, "bAvoidFerries", "I");
				JNIEnv.SetField (Handle, bAvoidFerries_jfieldId, value);
			}
		}

		/// <summary>
		/// bAvoidUTurns: get returns whatever int the Java object holds at that moment, and set
		/// writes the caller's int verbatim.
		/// </summary>
		static IntPtr bAvoidUTurns_jfieldId;
		[global::Android.Runtime.Register ("bAvoidUTurns")]
		public int BAvoidUTurns {
			get {
				if (bAvoidUTurns_jfieldId == IntPtr.Zero)
					bAvoidUTurns_jfieldId = JNIEnv.GetFieldID (class_ref, "bAvoidUTurns", "I");
				return JNIEnv.GetIntField (Handle, bAvoidUTurns_jfieldId);
			}
			set {
				if (bAvoidUTurns_jfieldId == IntPtr.Zero)
					bAvoidUTurns_jfieldId = JNIEnv.GetFieldID (class_ref, "bAvoidUTurns", "I");
				JNIEnv.SetField (Handle, bAvoidUTurns_jfieldId, value);
			}
		}

		/// <summary>
		/// BDisableMainMenu has no backing C# storage. Two C# wrappers over the same Java object
		/// therefore see each other's writes immediately.
		/// </summary>
		static IntPtr bDisableMainMenu_jfieldId;
		[global::Android.Runtime.Register ("bDisableMainMenu")]
		public int BDisableMainMenu {
			get {
				if (bDisableMainMenu_jfieldId == IntPtr.Zero)
					bDisableMainMenu_jfieldId = JNIEnv.GetFieldID (class_ref, "bDisableMainMenu", "I");
				return JNIEnv.GetIntField (Handle, bDisableMainMenu_jfieldId);
			}
			set {
				if (bDisableMainMenu_jfieldId == IntPtr.Zero)
					bDisableMainMenu_jfieldId = JNIEnv.GetFieldID (class_ref, "bDisableMainMenu", "I");
				JNIEnv.SetField (Handle, bDisableMainMenu_jfieldId, value);
			}
		}

		/// <summary>
		/// bDisableRecompute follows the same lazy field-ID pattern. The name lookup happens once,
		/// and after that each access is a single JNI get or set call.
		/// </summary>
		static IntPtr bDisableRecompute_jfieldId;
		[global::Android.Runtime.Register ("bDisableRecompute")]
		public int BDisableRecompute {
			get {
				if (bDisableRecompute_jfieldId == IntPtr.Zero)
					bDisableRecompute_jfieldId = JNIEnv.GetFieldID (class_ref, "bDisableRecompute", "I");
				return JNIEnv.GetIntField (Handle, bDisableRecompute_jfieldId);
			}
			set {
				if (bDisableRecompute_jfieldId == IntPtr.Zero)
					bDisableRecompute_jfieldId = JNIEnv.GetFieldID (class_ref, "bDisableRecompute", "I");
				JNIEnv.SetField (Handle, bDisableRecompute_jfieldId, value);
			}
		}

		/// <summary>
		/// If GetFieldID fails for BMaxSpeedWarn, the ID is left at IntPtr.Zero, so the next access
		/// tries the lookup again.
		/// </summary>
		static IntPtr bMaxSpeedWarn_jfieldId;
		[global::Android.Runtime.Register ("bMaxSpeedWarn")]
		public int BMaxSpeedWarn {
			get {
				if (bMaxSpeedWarn_jfieldId == IntPtr.Zero)
					bMaxSpeedWarn_jfieldId = JNIEnv.GetFieldID (class_ref, "bMaxSpeedWarn", "I");
				return JNIEnv.GetIntField (Handle, bMaxSpeedWarn_jfieldId);
			}
			set {
				if (bMaxSpeedWarn_jfieldId == IntPtr.Zero)
					bMaxSpeedWarn_jfieldId = JNIEnv.GetFieldID (class_ref, "bMaxSpeedWarn", "I");
				JNIEnv.SetField (Handle, bMaxSpeedWarn_jfieldId, value);
			}
		}

		/// <summary>
		/// bOperateRightHanded has nothing cached in C#, so the property reflects the Java field
		/// even after Java code changes it.
		/// </summary>
		static IntPtr bOperateRightHanded_jfieldId;
		[global::Android.Runtime.Register ("bOperateRightHanded")]
		public int BOperateRightHanded {
			get {
				if (bOperateRightHanded_jfieldId == IntPtr.Zero)
					bOperateRightHanded_jfieldId = JNIEnv.GetFieldID (class_ref, "bOperateRightHanded", "I");
				return JNIEnv.GetIntField (Handle, bOperateRightHanded_jfieldId);
			}
			set {
				if (bOperateRightHanded_jfieldId == IntPtr.Zero)
					bOperateRightHanded_jfieldId = JNIEnv.GetFieldID (class_ref, "bOperateRightHanded", "I");
				JNIEnv.SetField (Handle, bOperateRightHanded_jfieldId, value);
			}
		}

		/// <summary>
		/// bRadarsVisible field ID. Each accessor checks for IntPtr.Zero before using it, so the
		/// order in which get and set are first called does not matter.
		/// </summary>
		static IntPtr bRadarsVisible_jfieldId;
		[global::Android.Runtime.Register ("bRadarsVisible")]
		public int BRadarsVisible {
			get {
				if (bRadarsVisible_jfieldId == IntPtr.Zero)
					bRadarsVisible_jfieldId = JNIEnv.GetFieldID (class_ref, "bRadarsVisible", "I");
				return JNIEnv.GetIntField (Handle, bRadarsVisible_jfieldId);
			}
			set {
				if (bRadarsVisible_jfieldId == IntPtr.Zero)
					bRadarsVisible_jfieldId = JNIEnv.GetFieldID (class_ref, "bRadarsVisible", "I");
				JNIEnv.SetField (Handle, bRadarsVisible_jfieldId, value);
			}
		}

		/// <summary>
		/// bRadarsWarnOn: the setter stores any int, including values other than 0 and 1, because
		/// nothing in this class limits the range.
		/// </summary>
		static IntPtr bRadarsWarnOn_jfieldId;
		[global::Android.Runtime.Register ("bRadarsWarnOn")]
		public int BRadarsWarnOn {
			get {
				if (bRadarsWarnOn_jfieldId == IntPtr.Zero)
					bRadarsWarnOn_jfieldId = JNIEnv.GetFieldID (class_ref, "bRadarsWarnOn", "I");
				return JNIEnv.GetIntField (Handle, bRadarsWarnOn_jfieldId);
			}
			set {
				if (bRadarsWarnOn_jfieldId == IntPtr.Zero)
					bRadarsWarnOn_jfieldId = JNIEnv.GetFieldID (class_ref, "bRadarsWarnOn", "I");
				JNIEnv.SetField (Handle, bRadarsWarnOn_jfieldId, value);
			}
		}

		/// <summary>
		/// bSnapToEveryRoad: the Java field name appears twice, once in each accessor's lookup.
		/// Both copies must stay identical, or the accessors will target different fields or fail.
		/// </summary>
		static IntPtr bSnapToEveryRoad_jfieldId;
		[global::Android.Runtime.Register ("bSnapToEveryRoad")]
		public int BSnapToEveryRoad {
			get {
				if (bSnapToEveryRoad_jfieldId == IntPtr.Zero)
					bSnapToEveryRoad_jfieldId = JNIEnv.GetFieldID (class_ref, "bSnapToEveryRoad", "I");
				return JNIEnv.GetIntField (Handle, bSnapToEveryRoad_jfieldId);
			}
			set {
				if (bSnapToEveryRoad_jfieldId == IntPtr.Zero)
					bSnapToEveryRoad_jfieldId = JNIEnv.GetFieldID (class_ref, "bSnapToEveryRoad", "I");
				JNIEnv.SetField (Handle, bSnapToEveryRoad_jfieldId, value);
			}
		}

		/// <summary>
		/// bSoundEnabled: a get followed by a set makes two separate JNI calls with no lock between
		/// them. The pair is not atomic with respect to Java threads using the same object.
		/// </summary>
		static IntPtr bSoundEnabled_jfieldId;
		[global::Android.Runtime.Register ("bSoundEnabled")]
		public int BSoundEnabled {
			get {
				if (bSoundEnabled_jfieldId == IntPtr.Zero)
					bSoundEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "bSoundEnabled", "I");
				return JNIEnv.GetIntField (Handle, bSoundEnabled_jfieldId);
			}
			set {
				if (bSoundEnabled_jfieldId == IntPtr.Zero)
					bSoundEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "bSoundEnabled", "I");
				JNIEnv.SetField (Handle, bSoundEnabled_jfieldId, value);
			}
		}

		/// <summary>
		/// bTTSEnabled: signature "I" binds this property to a Java int field. If the field were
		/// declared with another type, GetFieldID would not find it.
		/// </summary>
		static IntPtr bTTSEnabled_jfieldId;
		[global::Android.Runtime.Register ("bTTSEnabled")]
		public int BTTSEnabled {
			get {
				if (bTTSEnabled_jfieldId == IntPtr.Zero)
					bTTSEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "bTTSEnabled", "I");
				return JNIEnv.GetIntField (Handle, bTTSEnabled_jfieldId);
			}
			set {
				if (bTTSEnabled_jfieldId == IntPtr.Zero)
					bTTSEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "bTTSEnabled", "I");
				JNIEnv.SetField (Handle, bTTSEnabled_jfieldId, value);
			}
		}

		/// <summary>
		/// bTruckInMap: Handle selects which Java object is accessed, while the static field ID
		/// selects which field within it.
		/// </summary>
		static IntPtr bTruckInMap_jfieldId;
		[global::Android.Runtime.Register ("bTruckInMap")]
		public int BTruckInMap {
			get {
				if (bTruckInMap_jfieldId == IntPtr.Zero)
					bTruckInMap_jfieldId = JNIEnv.GetFieldID (class_ref, "bTruckInMap", "I");
				return JNIEnv.GetIntField (Handle, bTruckInMap_jfieldId);
			}
			set {
				if (bTruckInMap_jfieldId == IntPtr.Zero)
					bTruckInMap_jfieldId = JNIEnv.GetFieldID (class_ref, "bTruckInMap", "I");
				JNIEnv.SetField (Handle, bTruckInMap_jfieldId, value);
			}
		}

		/// <summary>
		/// bUseTruckAtt: the same lazy lookup and direct read and write as the other b-prefixed
		/// ints.
		/// </summary>
		static IntPtr bUseTruckAtt_jfieldId;
		[global::Android.Runtime.Register ("bUseTruckAtt")]
		public int BUseTruckAtt {
			get {
				if (bUseTruckAtt_jfieldId == IntPtr.Zero)
					bUseTruckAtt_jfieldId = JNIEnv.GetFieldID (class_ref, "bUseTruckAtt", "I");
				return JNIEnv.GetIntField (Handle, bUseTruckAtt_jfieldId);
			}
			set {
				if (bUseTruckAtt_jfieldId == IntPtr.Zero)
					bUseTruckAtt_jfieldId = JNIEnv.GetFieldID (class_ref, "bUseTruckAtt", "I");
				JNIEnv.SetField (Handle, bUseTruckAtt_jfieldId, value);
			}
		}

		/// <summary>
		/// The n-prefixed fields that follow are ints as well. nAvoidTollRoads is read and written
		/// as a raw int with no interpretation in this class.
		/// </summary>
		static IntPtr nAvoidTollRoads_jfieldId;
		[global::Android.Runtime.Register ("nAvoidTollRoads")]
		public int NAvoidTollRoads {
			get {
				if (nAvoidTollRoads_jfieldId == IntPtr.Zero)
					nAvoidTollRoads_jfieldId = JNIEnv.GetFieldID (class_ref, "nAvoidTollRoads", "I");
				return JNIEnv.GetIntField (Handle, nAvoidTollRoads_jfieldId);
			}
			set {
				if (nAvoidTollRoads_jfieldId == IntPtr.Zero)
					nAvoidTollRoads_jfieldId = JNIEnv.GetFieldID (class_ref, "nAvoidTollRoads", "I");
				JNIEnv.SetField (Handle, nAvoidTollRoads_jfieldId, value);
			}
		}

		/// <summary>
		/// nETAMaximumSpeed: no unit conversion happens here, and the value crosses JNI exactly as
		/// stored.
		/// </summary>
		static IntPtr nETAMaximumSpeed_jfieldId;
		[global::Android.Runtime.Register ("nETAMaximumSpeed")]
		public int NETAMaximumSpeed {
			get {
				if (nETAMaximumSpeed_jfieldId == IntPtr.Zero)
					nETAMaximumSpeed_jfieldId = JNIEnv.GetFieldID (class_ref, "nETAMaximumSpeed", "I");
				return JNIEnv.GetIntField (Handle, nETAMaximumSpeed_jfieldId);
			}
			set {
				if (nETAMaximumSpeed_jfieldId == IntPtr.Zero)
					nETAMaximumSpeed_jfieldId = JNIEnv.GetFieldID (class_ref, "nETAMaximumSpeed", "I");
				JNIEnv.SetField (Handle, nETAMaximumSpeed_jfieldId, value);
			}
		}

		/// <summary>
		/// nETAPercentageChange: a Java int and a C# int are both 32-bit, so values map one to one
		/// with no overflow or truncation in either direction.
		/// </summary>
		static IntPtr nETAPercentageChange_jfieldId;
		[global::Android.Runtime.Register ("nETAPercentageChange")]
		public int NETAPercentageChange {
			get {
				if (nETAPercentageChange_jfieldId == IntPtr.Zero)
					nETAPercentageChange_jfieldId = JNIEnv.GetFieldID (class_ref, "nETAPercentageChange", "I");
				return JNIEnv.GetIntField (Handle, nETAPercentageChange_jfieldId);
			}
			set {
				if (nETAPercentageChange_jfieldId == IntPtr.Zero)
					nETAPercentageChange_jfieldId = JNIEnv.GetFieldID (class_ref, "nETAPercentageChange", "I");
				JNIEnv.SetField (Handle, nETAPercentageChange_jfieldId, value);
			}
		}

		/// <summary>
		/// nInvisiblePointReachDistance: once the field ID is cached, later accesses skip the name
		/// lookup entirely.
		/// </summary>
		static IntPtr nInvisiblePointReachDistance_jfieldId;
		[global::Android.Runtime.Register ("nInvisiblePointReachDistance")]
		public int NInvisiblePointReachDistance {
			get {
				if (nInvisiblePointReachDistance_jfieldId == IntPtr.Zero)
					nInvisiblePointReachDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "nInvisiblePointReachDistance", "I");
				return JNIEnv.GetIntField (Handle, nInvisiblePointReachDistance_jfieldId);
			}
			set {
				if (nInvisiblePointReachDistance_jfieldId == IntPtr.Zero)
					nInvisiblePointReachDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "nInvisiblePointReachDistance", "I");
				JNIEnv.SetField (Handle, nInvisiblePointReachDistance_jfieldId, value);
			}
		}

		/// <summary>
		/// nKingpinEndTrailer: both the getter and the setter guard the lookup, so a caller that
		/// only ever sets the value still resolves the ID.
		/// </summary>
		static IntPtr nKingpinEndTrailer_jfieldId;
		[global::Android.Runtime.Register ("nKingpinEndTrailer")]
		public int NKingpinEndTrailer {
			get {
				if (nKingpinEndTrailer_jfieldId == IntPtr.Zero)
					nKingpinEndTrailer_jfieldId = JNIEnv.GetFieldID (class_ref, "nKingpinEndTrailer", "I");
				return JNIEnv.GetIntField (Handle, nKingpinEndTrailer_jfieldId);
			}
			set {
				if (nKingpinEndTrailer_jfieldId == IntPtr.Zero)
					nKingpinEndTrailer_jfieldId = JNIEnv.GetFieldID (class_ref, "nKingpinEndTrailer", "I");
				JNIEnv.SetField (Handle, nKingpinEndTrailer_jfieldId, value);
			}
		}

		/// <summary>
		/// nKingpinLastAxle: values pass through unchecked, so zero and negative numbers are stored
		/// as given.
		/// </summary>
		static IntPtr nKingpinLastAxle_jfieldId;
		[global::Android.Runtime.Register ("nKingpinLastAxle")]
		public int NKingpinLastAxle {
			get {
				if (nKingpinLastAxle_jfieldId == IntPtr.Zero)
					nKingpinLastAxle_jfieldId = JNIEnv.GetFieldID (class_ref, "nKingpinLastAxle", "I");
				return JNIEnv.GetIntField (Handle, nKingpinLastAxle_jfieldId);
			}
			set {
				if (nKingpinLastAxle_jfieldId == IntPtr.Zero)
					nKingpinLastAxle_jfieldId = JNIEnv.GetFieldID (class_ref, "nKingpinLastAxle", "I");
				JNIEnv.SetField (Handle, nKingpinLastAxle_jfieldId, value);
			}
		}

		/// <summary>
		/// nKingpinLastTandem: the string passed to GetFieldID is what the accessors use to locate
		/// the field at run time. The attribute above records the same Java name.
		/// </summary>
		static IntPtr nKingpinLastTandem_jfieldId;
		[global::Android.Runtime.Register ("nKingpinLastTandem")]
		public int NKingpinLastTandem {
			get {
				if (nKingpinLastTandem_jfieldId == IntPtr.Zero)
					nKingpinLastTandem_jfieldId = JNIEnv.GetFieldID (class_ref, "nKingpinLastTandem", "I");
				return JNIEnv.GetIntField (Handle, nKingpinLastTandem_jfieldId);
			}
			set {
				if (nKingpinLastTandem_jfieldId == IntPtr.Zero)
					nKingpinLastTandem_jfieldId = JNIEnv.GetFieldID (class_ref, "nKingpinLastTandem", "I");
				JNIEnv.SetField (Handle, nKingpinLastTandem_jfieldId, value);
			}
		}

		/// <summary>
		/// nLoadRestrictions is a plain int here. Whatever bits the caller sets, for example 129,
		/// are stored unchanged, and this class does not check them against the LOAD_RESTRICTIONS
		/// constants.
		/// </summary>
		static IntPtr nLoadRestrictions_jfieldId;
		[global::Android.Runtime.Register ("nLoadRestrictions")]
		public int NLoadRestrictions {
			get {
				if (nLoadRestrictions_jfieldId == IntPtr.Zero)
					nLoadRestrictions_jfieldId = JNIEnv.GetFieldID (class_ref, "nLoadRestrictions", "I");
				return JNIEnv.GetIntField (Handle, nLoadRestrictions_jfieldId);
			}
			set {
				if (nLoadRestrictions_jfieldId == IntPtr.Zero)
					nLoadRestrictions_jfieldId = JNIEnv.GetFieldID (class_ref, "nLoadRestrictions", "I");
				JNIEnv.SetField (Handle, nLoadRestrictions_jfieldId, value);
			}
		}

		/// <summary>
		/// nPlanningSettings is read fresh on every get and written directly on every set.
		/// </summary>
		static IntPtr nPlanningSettings_jfieldId;
		[global::Android.Runtime.Register ("nPlanningSettings")]
		public int NPlanningSettings {
			get {
				if (nPlanningSettings_jfieldId == IntPtr.Zero)
					nPlanningSettings_jfieldId = JNIEnv.GetFieldID (class_ref, "nPlanningSettings", "I");
				return JNIEnv.GetIntField (Handle, nPlanningSettings_jfieldId);
			}
			set {
				if (nPlanningSettings_jfieldId == IntPtr.Zero)
					nPlanningSettings_jfieldId = JNIEnv.GetFieldID (class_ref, "nPlanningSettings", "I");
				JNIEnv.SetField (Handle, nPlanningSettings_jfieldId, value);
			}
		}

		/// <summary>
		/// nPlanningSettingsLimitedSpeed has its own field ID and name string. Similar-looking
		/// names resolve to distinct Java fields, so each cache must use its own exact name.
		/// </summary>
		static IntPtr nPlanningSettingsLimitedSpeed_jfieldId;
		[global::Android.Runtime.Register ("nPlanningSettingsLimitedSpeed")]
		public int NPlanningSettingsLimitedSpeed {
			get {
				if (nPlanningSettingsLimitedSpeed_jfieldId == IntPtr.Zero)
					nPlanningSettingsLimitedSpeed_jfieldId = JNIEnv.GetFieldID (class_ref, "nPlanningSettingsLimitedSpeed", "I");
				return JNIEnv.GetIntField (Handle, nPlanningSettingsLimitedSpeed_jfieldId);
			}
			set {
				if (nPlanningSettingsLimitedSpeed_jfieldId == IntPtr.Zero)
					nPlanningSettingsLimitedSpeed_jfieldId = JNIEnv.GetFieldID (class_ref, "nPlanningSettingsLimitedSpeed", "I");
				JNIEnv.SetField (Handle, nPlanningSettingsLimitedSpeed_jfieldId, value);
			}
		}

		/// <summary>
		/// nRadarDistance: the int is neither scaled nor converted, so the caller sees whatever
		/// unit the Java side stores.
		/// </summary>
		static IntPtr nRadarDistance_jfieldId;
		[global::Android.Runtime.Register ("nRadarDistance")]
		public int NRadarDistance {
			get {
				if (nRadarDistance_jfieldId == IntPtr.Zero)
					nRadarDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "nRadarDistance", "I");
				return JNIEnv.GetIntField (Handle, nRadarDistance_jfieldId);
			}
			set {
				if (nRadarDistance_jfieldId == IntPtr.Zero)
					nRadarDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "nRadarDistance", "I");
				JNIEnv.SetField (Handle, nRadarDistance_jfieldId, value);
			}
		}

		/// <summary>
		/// nRadarDistanceInCity is a separate Java field from nRadarDistance. Setting one leaves
		/// the other unchanged.
		/// </summary>
		static IntPtr nRadarDistanceInCity_jfieldId;
		[global::Android.Runtime.Register ("nRadarDistanceInCity")]
		public int NRadarDistanceInCity {
			get {
				if (nRadarDistanceInCity_jfieldId == IntPtr.Zero)
					nRadarDistanceInCity_jfieldId = JNIEnv.GetFieldID (class_ref, "nRadarDistanceInCity", "I");
				return JNIEnv.GetIntField (Handle, nRadarDistanceInCity_jfieldId);
			}
			set {
				if (nRadarDistanceInCity_jfieldId == IntPtr.Zero)
					nRadarDistanceInCity_jfieldId = JNIEnv.GetFieldID (class_ref, "nRadarDistanceInCity", "I");
				JNIEnv.SetField (Handle, nRadarDistanceInCity_jfieldId, value);
			}
		}

		/// <summary>
		/// nSignpostDirection: the same lazy-ID, read-through int access.
		/// </summary>
		static IntPtr nSignpostDirection_jfieldId;
		[global::Android.Runtime.Register ("nSignpostDirection")]
		public int NSignpostDirection {
			get {
				if (nSignpostDirection_jfieldId == IntPtr.Zero)
					nSignpostDirection_jfieldId = JNIEnv.GetFieldID (class_ref, "nSignpostDirection", "I");
				return JNIEnv.GetIntField (Handle, nSignpostDirection_jfieldId);
			}
			set {
				if (nSignpostDirection_jfieldId == IntPtr.Zero)
					nSignpostDirection_jfieldId = JNIEnv.GetFieldID (class_ref, "nSignpostDirection", "I");
				JNIEnv.SetField (Handle, nSignpostDirection_jfieldId, value);
			}
		}

		/// <summary>
		/// nSignpostSize: neither accessor checks bounds.
		/// </summary>
		static IntPtr nSignpostSize_jfieldId;
		[global::Android.Runtime.Register ("nSignpostSize")]
		public int NSignpostSize {
			get {
				if (nSignpostSize_jfieldId == IntPtr.Zero)
					nSignpostSize_jfieldId = JNIEnv.GetFieldID (class_ref, "nSignpostSize", "I");
				return JNIEnv.GetIntField (Handle, nSignpostSize_jfieldId);
			}
			set {
				if (nSignpostSize_jfieldId == IntPtr.Zero)
					nSignpostSize_jfieldId = JNIEnv.GetFieldID (class_ref, "nSignpostSize", "I");
				JNIEnv.SetField (Handle, nSignpostSize_jfieldId, value);
			}
		}

		/// <summary>
		/// The nSkin field ID is resolved against class_ref. That property loads and caches the
		/// Java class on first use if no other member has done so already.
		/// </summary>
		static IntPtr nSkin_jfieldId;
		[global::Android.Runtime.Register ("nSkin")]
		public int NSkin {
			get {
				if (nSkin_jfieldId == IntPtr.Zero)
					nSkin_jfieldId = JNIEnv.GetFieldID (class_ref, "nSkin", "I");
				return JNIEnv.GetIntField (Handle, nSkin_jfieldId);
			}
			set {
				if (nSkin_jfieldId == IntPtr.Zero)
					nSkin_jfieldId = JNIEnv.GetFieldID (class_ref, "nSkin", "I");
				JNIEnv.SetField (Handle, nSkin_jfieldId, value);
			}
		}

		/// <summary>
		/// nSpeedExceed: a raw int passed through without validation.
		/// </summary>
		static IntPtr nSpeedExceed_jfieldId;
		[global::Android.Runtime.Register ("nSpeedExceed")]
		public int NSpeedExceed {
			get {
				if (nSpeedExceed_jfieldId == IntPtr.Zero)
					nSpeedExceed_jfieldId = JNIEnv.GetFieldID (class_ref, "nSpeedExceed", "I");
				return JNIEnv.GetIntField (Handle, nSpeedExceed_jfieldId);
			}
			set {
				if (nSpeedExceed_jfieldId == IntPtr.Zero)
					nSpeedExceed_jfieldId = JNIEnv.GetFieldID (class_ref, "nSpeedExceed", "I");
				JNIEnv.SetField (Handle, nSpeedExceed_jfieldId, value);
			}
		}

		/// <summary>
		/// nSpeedExceedInCity is independent of nSpeedExceed. Each has its own cached ID and its
		/// own Java field.
		/// </summary>
		static IntPtr nSpeedExceedInCity_jfieldId;
		[global::Android.Runtime.Register ("nSpeedExceedInCity")]
		public int NSpeedExceedInCity {
			get {
				if (nSpeedExceedInCity_jfieldId == IntPtr.Zero)
					nSpeedExceedInCity_jfieldId = JNIEnv.GetFieldID (class_ref, "nSpeedExceedInCity", "I");
				return JNIEnv.GetIntField (Handle, nSpeedExceedInCity_jfieldId);
			}
			set {
				if (nSpeedExceedInCity_jfieldId == IntPtr.Zero)
					nSpeedExceedInCity_jfieldId = JNIEnv.GetFieldID (class_ref, "nSpeedExceedInCity", "I");
				JNIEnv.SetField (Handle, nSpeedExceedInCity_jfieldId, value);
			}
		}

		/// <summary>
		/// nTimeZone: stored as an int on the Java side. No conversion to a .NET time zone type
		/// happens here.
		/// </summary>
		static IntPtr nTimeZone_jfieldId;
		[global::Android.Runtime.Register ("nTimeZone")]
		public int NTimeZone {
			get {
				if (nTimeZone_jfieldId == IntPtr.Zero)
					nTimeZone_jfieldId = JNIEnv.GetFieldID (class_ref, "nTimeZone", "I");
				return JNIEnv.GetIntField (Handle, nTimeZone_jfieldId);
			}
			set {
				if (nTimeZone_jfieldId == IntPtr.Zero)
					nTimeZone_jfieldId = JNIEnv.GetFieldID (class_ref, "nTimeZone", "I");
				JNIEnv.SetField (Handle, nTimeZone_jfieldId, value);
			}
		}

		/// <summary>
		/// nTractorLength: after the first access, the getter costs a single JNI call.
		/// </summary>
		static IntPtr nTractorLength_jfieldId;
		[global::Android.Runtime.Register ("nTractorLength")]
		public int NTractorLength {
			get {
				if (nTractorLength_jfieldId == IntPtr.Zero)
					nTractorLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTractorLength", "I");
				return JNIEnv.GetIntField (Handle, nTractorLength_jfieldId);
			}
			set {
				if (nTractorLength_jfieldId == IntPtr.Zero)
					nTractorLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTractorLength", "I");
				JNIEnv.SetField (Handle, nTractorLength_jfieldId, value);
			}
		}

		/// <summary>
		/// nTrailerLength: the value goes to and from the Java field unchanged.
		/// </summary>
		static IntPtr nTrailerLength_jfieldId;
		[global::Android.Runtime.Register ("nTrailerLength")]
		public int NTrailerLength {
			get {
				if (nTrailerLength_jfieldId == IntPtr.Zero)
					nTrailerLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTrailerLength", "I");
				return JNIEnv.GetIntField (Handle, nTrailerLength_jfieldId);
			}
			set {
				if (nTrailerLength_jfieldId == IntPtr.Zero)
					nTrailerLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTrailerLength", "I");
				JNIEnv.SetField (Handle, nTrailerLength_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckAxleLength: a lazily cached field ID, then a direct JNI read or write.
		/// </summary>
		static IntPtr nTruckAxleLength_jfieldId;
		[global::Android.Runtime.Register ("nTruckAxleLength")]
		public int NTruckAxleLength {
			get {
				if (nTruckAxleLength_jfieldId == IntPtr.Zero)
					nTruckAxleLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckAxleLength", "I");
				return JNIEnv.GetIntField (Handle, nTruckAxleLength_jfieldId);
			}
			set {
				if (nTruckAxleLength_jfieldId == IntPtr.Zero)
					nTruckAxleLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckAxleLength", "I");
				JNIEnv.SetField (Handle, nTruckAxleLength_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckHeight: neither accessor checks the unit or range.
		/// </summary>
		static IntPtr nTruckHeight_jfieldId;
		[global::Android.Runtime.Register ("nTruckHeight")]
		public int NTruckHeight {
			get {
				if (nTruckHeight_jfieldId == IntPtr.Zero)
					nTruckHeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckHeight", "I");
				return JNIEnv.GetIntField (Handle, nTruckHeight_jfieldId);
			}
			set {
				if (nTruckHeight_jfieldId == IntPtr.Zero)
					nTruckHeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckHeight", "I");
				JNIEnv.SetField (Handle, nTruckHeight_jfieldId, value);
			}
		}

		/// <summary>
		/// The lookup string nTruckLenght and the C# name NTruckLenght are used as they stand.
		/// GetFieldID matches the Java name literally, so the string must equal the Java
		/// declaration character for character.
		/// </summary>
		static IntPtr nTruckLenght_jfieldId;
		[global::Android.Runtime.Register ("nTruckLenght")]
		public int NTruckLenght {
			get {
				if (nTruckLenght_jfieldId == IntPtr.Zero)
					nTruckLenght_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckLenght", "I");
				return JNIEnv.GetIntField (Handle, nTruckLenght_jfieldId);
			}
			set {
				if (nTruckLenght_jfieldId == IntPtr.Zero)
					nTruckLenght_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckLenght", "I");
				JNIEnv.SetField (Handle, nTruckLenght_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckMaxSpeed: the int crosses JNI unchanged in both directions.
		/// </summary>
		static IntPtr nTruckMaxSpeed_jfieldId;
		[global::Android.Runtime.Register ("nTruckMaxSpeed")]
		public int NTruckMaxSpeed {
			get {
				if (nTruckMaxSpeed_jfieldId == IntPtr.Zero)
					nTruckMaxSpeed_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckMaxSpeed", "I");
				return JNIEnv.GetIntField (Handle, nTruckMaxSpeed_jfieldId);
			}
			set {
				if (nTruckMaxSpeed_jfieldId == IntPtr.Zero)
					nTruckMaxSpeed_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckMaxSpeed", "I");
				JNIEnv.SetField (Handle, nTruckMaxSpeed_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckOtherLength has a field and ID separate from the other length fields.
		/// </summary>
		static IntPtr nTruckOtherLength_jfieldId;
		[global::Android.Runtime.Register ("nTruckOtherLength")]
		public int NTruckOtherLength {
			get {
				if (nTruckOtherLength_jfieldId == IntPtr.Zero)
					nTruckOtherLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckOtherLength", "I");
				return JNIEnv.GetIntField (Handle, nTruckOtherLength_jfieldId);
			}
			set {
				if (nTruckOtherLength_jfieldId == IntPtr.Zero)
					nTruckOtherLength_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckOtherLength", "I");
				JNIEnv.SetField (Handle, nTruckOtherLength_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckOtherWeight is read fresh from Java on each get.
		/// </summary>
		static IntPtr nTruckOtherWeight_jfieldId;
		[global::Android.Runtime.Register ("nTruckOtherWeight")]
		public int NTruckOtherWeight {
			get {
				if (nTruckOtherWeight_jfieldId == IntPtr.Zero)
					nTruckOtherWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckOtherWeight", "I");
				return JNIEnv.GetIntField (Handle, nTruckOtherWeight_jfieldId);
			}
			set {
				if (nTruckOtherWeight_jfieldId == IntPtr.Zero)
					nTruckOtherWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckOtherWeight", "I");
				JNIEnv.SetField (Handle, nTruckOtherWeight_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckTandemWeight: direct int field access through a lazily cached ID.
		/// </summary>
		static IntPtr nTruckTandemWeight_jfieldId;
		[global::Android.Runtime.Register ("nTruckTandemWeight")]
		public int NTruckTandemWeight {
			get {
				if (nTruckTandemWeight_jfieldId == IntPtr.Zero)
					nTruckTandemWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckTandemWeight", "I");
				return JNIEnv.GetIntField (Handle, nTruckTandemWeight_jfieldId);
			}
			set {
				if (nTruckTandemWeight_jfieldId == IntPtr.Zero)
					nTruckTandemWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckTandemWeight", "I");
				JNIEnv.SetField (Handle, nTruckTandemWeight_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckTridemWeight: this class enforces no relation between it and the other weight
		/// fields, and each is set independently.
		/// </summary>
		static IntPtr nTruckTridemWeight_jfieldId;
		[global::Android.Runtime.Register ("nTruckTridemWeight")]
		public int NTruckTridemWeight {
			get {
				if (nTruckTridemWeight_jfieldId == IntPtr.Zero)
					nTruckTridemWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckTridemWeight", "I");
				return JNIEnv.GetIntField (Handle, nTruckTridemWeight_jfieldId);
			}
			set {
				if (nTruckTridemWeight_jfieldId == IntPtr.Zero)
					nTruckTridemWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckTridemWeight", "I");
				JNIEnv.SetField (Handle, nTruckTridemWeight_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckUnladenWeight is stored and returned unchanged.
		/// </summary>
		static IntPtr nTruckUnladenWeight_jfieldId;
		[global::Android.Runtime.Register ("nTruckUnladenWeight")]
		public int NTruckUnladenWeight {
			get {
				if (nTruckUnladenWeight_jfieldId == IntPtr.Zero)
					nTruckUnladenWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckUnladenWeight", "I");
				return JNIEnv.GetIntField (Handle, nTruckUnladenWeight_jfieldId);
			}
			set {
				if (nTruckUnladenWeight_jfieldId == IntPtr.Zero)
					nTruckUnladenWeight_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckUnladenWeight", "I");
				JNIEnv.SetField (Handle, nTruckUnladenWeight_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckWeightAxle uses the same read-through pattern as the other int fields.
		/// </summary>
		static IntPtr nTruckWeightAxle_jfieldId;
		[global::Android.Runtime.Register ("nTruckWeightAxle")]
		public int NTruckWeightAxle {
			get {
				if (nTruckWeightAxle_jfieldId == IntPtr.Zero)
					nTruckWeightAxle_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckWeightAxle", "I");
				return JNIEnv.GetIntField (Handle, nTruckWeightAxle_jfieldId);
			}
			set {
				if (nTruckWeightAxle_jfieldId == IntPtr.Zero)
					nTruckWeightAxle_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckWeightAxle", "I");
				JNIEnv.SetField (Handle, nTruckWeightAxle_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckWeightTotal is not computed from the other weight fields in this class. It holds
		/// only what was last written to the Java field.
		/// </summary>
		static IntPtr nTruckWeightTotal_jfieldId;
		[global::Android.Runtime.Register ("nTruckWeightTotal")]
		public int NTruckWeightTotal {
			get {
				if (nTruckWeightTotal_jfieldId == IntPtr.Zero)
					nTruckWeightTotal_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckWeightTotal", "I");
				return JNIEnv.GetIntField (Handle, nTruckWeightTotal_jfieldId);
			}
			set {
				if (nTruckWeightTotal_jfieldId == IntPtr.Zero)
					nTruckWeightTotal_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckWeightTotal", "I");
				JNIEnv.SetField (Handle, nTruckWeightTotal_jfieldId, value);
			}
		}

		/// <summary>
		/// nTruckWidth: a lazy ID lookup with signature "I", then a direct read or write.
		/// </summary>
		static IntPtr nTruckWidth_jfieldId;
		[global::Android.Runtime.Register ("nTruckWidth")]
		public int NTruckWidth {
			get {
				if (nTruckWidth_jfieldId == IntPtr.Zero)
					nTruckWidth_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckWidth", "I");
				return JNIEnv.GetIntField (Handle, nTruckWidth_jfieldId);
			}
			set {
				if (nTruckWidth_jfieldId == IntPtr.Zero)
					nTruckWidth_jfieldId = JNIEnv.GetFieldID (class_ref, "nTruckWidth", "I");
				JNIEnv.SetField (Handle, nTruckWidth_jfieldId, value);
			}
		}

		/// <summary>
		/// nView is a plain int field, and what its values mean is left to the Java side.
		/// </summary>
		static IntPtr nView_jfieldId;
		[global::Android.Runtime.Register ("nView")]
		public int NView {
			get {
				if (nView_jfieldId == IntPtr.Zero)
					nView_jfieldId = JNIEnv.GetFieldID (class_ref, "nView", "I");
				return JNIEnv.GetIntField (Handle, nView_jfieldId);
			}
			set {
				if (nView_jfieldId == IntPtr.Zero)
					nView_jfieldId = JNIEnv.GetFieldID (class_ref, "nView", "I");
				JNIEnv.SetField (Handle, nView_jfieldId, value);
			}
		}

		/// <summary>
		/// nVisiblePointReachDistance is distinct from nInvisiblePointReachDistance and has its own
		/// field ID.
		/// </summary>
		static IntPtr nVisiblePointReachDistance_jfieldId;
		[global::Android.Runtime.Register ("nVisiblePointReachDistance")]
		public int NVisiblePointReachDistance {
			get {
				if (nVisiblePointReachDistance_jfieldId == IntPtr.Zero)
					nVisiblePointReachDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "nVisiblePointReachDistance", "I");
				return JNIEnv.GetIntField (Handle, nVisiblePointReachDistance_jfieldId);
			}
			set {
				if (nVisiblePointReachDistance_jfieldId == IntPtr.Zero)
					nVisiblePointReachDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "nVisiblePointReachDistance", "I");
				JNIEnv.SetField (Handle, nVisiblePointReachDistance_jfieldId, value);
			}
		}

		/// <summary>
		/// nVolumeMax: nothing here keeps it greater than or equal to nVolumeMin. Setting max to 3
		/// and min to 7 stores exactly those two values.
		/// </summary>
		static IntPtr nVolumeMax_jfieldId;
		[global::Android.Runtime.Register ("nVolumeMax")]
		public int NVolumeMax {
			get {
				if (nVolumeMax_jfieldId == IntPtr.Zero)
					nVolumeMax_jfieldId = JNIEnv.GetFieldID (class_ref, "nVolumeMax", "I");
				return JNIEnv.GetIntField (Handle, nVolumeMax_jfieldId);
			}
			set {
				if (nVolumeMax_jfieldId == IntPtr.Zero)
					nVolumeMax_jfieldId = JNIEnv.GetFieldID (class_ref, "nVolumeMax", "I");
				JNIEnv.SetField (Handle, nVolumeMax_jfieldId, value);
			}
		}

		/// <summary>
		/// nVolumeMin is independent of nVolumeMax. Any ordering between them has to be kept by the
		/// caller.
		/// </summary>
		static IntPtr nVolumeMin_jfieldId;
		[global::Android.Runtime.Register ("nVolumeMin")]
		public int NVolumeMin {
			get {
				if (nVolumeMin_jfieldId == IntPtr.Zero)
					nVolumeMin_jfieldId = JNIEnv.GetFieldID (class_ref, "nVolumeMin", "I");
				return JNIEnv.GetIntField (Handle, nVolumeMin_jfieldId);
			}
			set {
				if (nVolumeMin_jfieldId == IntPtr.Zero)
					nVolumeMin_jfieldId = JNIEnv.GetFieldID (class_ref, "nVolumeMin", "I");
				JNIEnv.SetField (Handle, nVolumeMin_jfieldId, value);
			}
		}

		/// <summary>
		/// Class handle filled in by FindClass on first use and reused afterwards. Every Options
		/// field and method lookup resolves against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks up the class by its JNI name only while java_class_handle is
				// still unset, then returns the cached handle.
				return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/Options", ref java_class_handle);
			}
		}

		/// <summary>
		/// The string accessors call the Java implementation of this class non-virtually when the
		/// object is a C# subclass of Options.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in the string accessors. Equality means the object is exactly
		/// Options, so a normal virtual call is safe.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (Options); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. Transfer says whether this wrapper takes over
		/// the given reference. GetObject relies on this constructor when a Java Options reaches
		/// C#, for example as ReadBundle's result.
		/// </summary>
		protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor, used only when the object being
		/// built is exactly Options.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/constructor[@name='Options' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Options () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when the runtime
			// is building a C# wrapper for an instance created from Java. Creating a second Java
			// object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object must be an instance of the subclass's own Java
			// type. Creation therefore goes through GetType() and the "()V" signature instead of
			// the Options constructor ID.
			if (GetType () != typeof (Options)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Completes construction begun by StartCreateInstance. The pair must stay in this
				// order, with SetHandle between them, so that Handle is set before the constructor
				// finishes.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For exact Options, the constructor ID is cached after the first instance is made.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef lets SetHandle take over the new local reference and keep its own
			// lasting reference in Handle.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}


		/// <summary>
		/// Static method ID for the Java readBundle, looked up on the first call and reused
		/// afterwards.
		/// </summary>
		static IntPtr id_readBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='readBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/Options;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Options ReadBundle (global::Android.OS.Bundle p0)
		{
			if (id_readBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_readBundle_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "readBundle", "(Landroid/os/Bundle;)Lcom/cyradex/sdk/remoteapi/model/Options;");
			// A one-element argument array on the stack avoids a heap allocation for the single
			// Bundle argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned local reference goes to GetObject, which wraps it as Options and frees
			// the local reference. A null result from Java comes back as null.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (JNIEnv.CallStaticObjectMethod  (class_ref, id_readBundle_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// Static method ID for the Java writeBundle, which takes an Options and returns a Bundle.
		/// </summary>
		static IntPtr id_writeBundle_Lcom_elvitix_remoteapi_model_Options_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='writeBundle' and count(parameter)=1 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Options']]"
		[global::Android.Runtime.Register ("writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/Options;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle WriteBundle (global::Com.Cyradex.Sdk.Remoteapi.Model.Options p0)
		{
			if (id_writeBundle_Lcom_elvitix_remoteapi_model_Options_ == IntPtr.Zero)
				id_writeBundle_Lcom_elvitix_remoteapi_model_Options_ = JNIEnv.GetStaticMethodID (class_ref, "writeBundle", "(Lcom/cyradex/sdk/remoteapi/model/Options;)Landroid/os/Bundle;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same reference handling as ReadBundle, except the result is wrapped as an Android
			// Bundle.
			var __rm = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_writeBundle_Lcom_elvitix_remoteapi_model_Options_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// id_getHomeLocation caches the getter's method ID. cb_getHomeLocation caches the delegate
		/// that Java uses when a C# subclass overrides HomeLocation.
		/// </summary>
		static IntPtr id_getHomeLocation;
		static Delegate cb_getHomeLocation;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the getter below names this method, so the runtime finds it by
		/// name when registering an overriding subclass. Renaming it breaks that link, because
		/// nothing calls it directly.
		/// </summary>
		static Delegate GetGetHomeLocationHandler ()
		{
			// The delegate is built once. JNINativeWrapper.CreateDelegate wraps n_GetHomeLocation
			// so that a .NET exception is not allowed to unwind across the native boundary.
			if (cb_getHomeLocation == null)
				cb_getHomeLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHomeLocation);
			return cb_getHomeLocation;
		}

		/// <summary>
		/// Runs when Java calls getHomeLocation on an object whose C# class overrides HomeLocation.
		/// It finds the C# object for native__this and returns the property value as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetHomeLocation (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the JNI caller and must not be
			// released here.
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the local reference that Java receives as the method's result. A
			// null HomeLocation yields a null reference.
			return JNIEnv.NewString (__this.HomeLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter-side counterparts: the cached setHomeLocation method ID and the delegate for
		/// calls from Java into C#.
		/// </summary>
		static IntPtr id_setHomeLocation_Ljava_lang_String_;
		static Delegate cb_setHomeLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHomeLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setHomeLocation_Ljava_lang_String_ == null)
				cb_setHomeLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHomeLocation_Ljava_lang_String_);
			return cb_setHomeLocation_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setHomeLocation on an overriding C# subclass. It converts the Java
		/// string and assigns it through the virtual C# property, so the override receives it.
		/// </summary>
		static void n_SetHomeLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's string reference alone. A null Java string becomes
			// a null C# string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HomeLocation = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// HomeLocation goes through Java getter and setter methods rather than a field. It is
		/// virtual so that a C# subclass can override it and Java callers still reach that
		/// override.
		/// </summary>
		public virtual unsafe string HomeLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getHomeLocation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHomeLocation", "()Ljava/lang/String;", "GetGetHomeLocationHandler")]
			get {
				if (id_getHomeLocation == IntPtr.Zero)
					id_getHomeLocation = JNIEnv.GetMethodID (class_ref, "getHomeLocation", "()Ljava/lang/String;");
				// For an object that is exactly Options, a virtual call is made. For a subclass,
				// the call is non-virtual on ThresholdClass, so base.HomeLocation in a C# override
				// reaches the Java implementation instead of dispatching back into the override
				// and recursing without end.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHomeLocation), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHomeLocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setHomeLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setHomeLocation", "(Ljava/lang/String;)V", "GetSetHomeLocation_Ljava_lang_String_Handler")]
			set {
				// The setter's method ID is cached on first use, separately from the getter's.
				if (id_setHomeLocation_Ljava_lang_String_ == IntPtr.Zero)
					id_setHomeLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHomeLocation", "(Ljava/lang/String;)V");
				// Copies value into a new Java string held by a local reference. A null value
				// gives a null reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// The same virtual versus non-virtual choice as the getter, for the same
					// reason: avoiding recursion through a C# override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setHomeLocation_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHomeLocation", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the temporary string reference whether or not the Java call threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Language has the same structure as HomeLocation, bound to the Java getLanguage and
		/// setLanguage pair.
		/// </summary>
		static IntPtr id_getLanguage;
		static Delegate cb_getLanguage;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getLanguage callback delegate once and returns the cached one on later calls.
		/// </summary>
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
			return cb_getLanguage;
		}

		/// <summary>
		/// Returns the overriding C# Language value to Java as a new string.
		/// </summary>
		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Language);
		}
#pragma warning restore 0169

		static IntPtr id_setLanguage_Ljava_lang_String_;
		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		/// <summary>
		/// Passes a Java-side setLanguage call on to the C# override through the property.
		/// </summary>
		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Language = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// A virtual string property backed by Java methods. Each get builds a new C# string from
		/// the Java result, so successive reads are separate objects even when their text is equal.
		/// </summary>
		public virtual unsafe string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getLanguage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				if (id_getLanguage == IntPtr.Zero)
					id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
				// In the subclass branch, GetMethodID runs against ThresholdClass on every call
				// instead of using a cached ID.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
					id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)V");
				// The Java copy of value lives only until the finally block deletes its local
				// reference. Whatever the Java setter stores it keeps by its own means.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLanguage_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter method ID and Java-to-C# delegate for MaxSpeedSound, both filled in lazily.
		/// </summary>
		static IntPtr id_getMaxSpeedSound;
		static Delegate cb_getMaxSpeedSound;
#pragma warning disable 0169
		static Delegate GetGetMaxSpeedSoundHandler ()
		{
			if (cb_getMaxSpeedSound == null)
				cb_getMaxSpeedSound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxSpeedSound);
			return cb_getMaxSpeedSound;
		}

		/// <summary>
		/// Native callback used only when a C# subclass overrides MaxSpeedSound and Java code calls
		/// the getter.
		/// </summary>
		static IntPtr n_GetMaxSpeedSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MaxSpeedSound);
		}
#pragma warning restore 0169

		static IntPtr id_setMaxSpeedSound_Ljava_lang_String_;
		static Delegate cb_setMaxSpeedSound_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMaxSpeedSound_Ljava_lang_String_Handler ()
		{
			if (cb_setMaxSpeedSound_Ljava_lang_String_ == null)
				cb_setMaxSpeedSound_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxSpeedSound_Ljava_lang_String_);
			return cb_setMaxSpeedSound_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string and assigns it through the virtual property, so the
		/// subclass override receives it.
		/// </summary>
		static void n_SetMaxSpeedSound_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MaxSpeedSound = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual string property mapped to the Java getMaxSpeedSound and setMaxSpeedSound
		/// methods.
		/// </summary>
		public virtual unsafe string MaxSpeedSound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getMaxSpeedSound' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMaxSpeedSound", "()Ljava/lang/String;", "GetGetMaxSpeedSoundHandler")]
			get {
				if (id_getMaxSpeedSound == IntPtr.Zero)
					id_getMaxSpeedSound = JNIEnv.GetMethodID (class_ref, "getMaxSpeedSound", "()Ljava/lang/String;");
				// The exact-type check decides between virtual dispatch and a non-virtual call
				// into the Java base method.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMaxSpeedSound), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxSpeedSound", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setMaxSpeedSound' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMaxSpeedSound", "(Ljava/lang/String;)V", "GetSetMaxSpeedSound_Ljava_lang_String_Handler")]
			set {
				if (id_setMaxSpeedSound_Ljava_lang_String_ == IntPtr.Zero)
					id_setMaxSpeedSound_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMaxSpeedSound", "(Ljava/lang/String;)V");
				// Creates a new local reference on every set, which the finally block below
				// releases.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMaxSpeedSound_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxSpeedSound", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Voice repeats the same getter, setter and callback arrangement, bound to the Java
		/// getVoice and setVoice methods.
		/// </summary>
		static IntPtr id_getVoice;
		static Delegate cb_getVoice;
#pragma warning disable 0169
		static Delegate GetGetVoiceHandler ()
		{
			if (cb_getVoice == null)
				cb_getVoice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoice);
			return cb_getVoice;
		}

		/// <summary>
		/// Called from Java for an overriding subclass. The returned string becomes Java's return
		/// value.
		/// </summary>
		static IntPtr n_GetVoice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Voice);
		}
#pragma warning restore 0169

		static IntPtr id_setVoice_Ljava_lang_String_;
		static Delegate cb_setVoice_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetVoice_Ljava_lang_String_Handler ()
		{
			if (cb_setVoice_Ljava_lang_String_ == null)
				cb_setVoice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVoice_Ljava_lang_String_);
			return cb_setVoice_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string reference stays owned by the Java caller, and only its converted C#
		/// copy is assigned.
		/// </summary>
		static void n_SetVoice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Voice = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string Voice {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getVoice' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVoice", "()Ljava/lang/String;", "GetGetVoiceHandler")]
			get {
				if (id_getVoice == IntPtr.Zero)
					id_getVoice = JNIEnv.GetMethodID (class_ref, "getVoice", "()Ljava/lang/String;");
				// Virtual call for exact Options, non-virtual call on ThresholdClass for
				// subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVoice), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVoice", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setVoice' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setVoice", "(Ljava/lang/String;)V", "GetSetVoice_Ljava_lang_String_Handler")]
			set {
				if (id_setVoice_Ljava_lang_String_ == IntPtr.Zero)
					id_setVoice_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setVoice", "(Ljava/lang/String;)V");
				// The string passed to Java is a fresh copy of value, released after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setVoice_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVoice", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// VoicePerson follows the same pattern, bound to the Java getVoicePerson and
		/// setVoicePerson methods.
		/// </summary>
		static IntPtr id_getVoicePerson;
		static Delegate cb_getVoicePerson;
#pragma warning disable 0169
		static Delegate GetGetVoicePersonHandler ()
		{
			if (cb_getVoicePerson == null)
				cb_getVoicePerson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoicePerson);
			return cb_getVoicePerson;
		}

		/// <summary>
		/// Returns the C# override's VoicePerson value to a Java caller as a new Java string.
		/// </summary>
		static IntPtr n_GetVoicePerson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.VoicePerson);
		}
#pragma warning restore 0169

		static IntPtr id_setVoicePerson_Ljava_lang_String_;
		static Delegate cb_setVoicePerson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetVoicePerson_Ljava_lang_String_Handler ()
		{
			if (cb_setVoicePerson_Ljava_lang_String_ == null)
				cb_setVoicePerson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVoicePerson_Ljava_lang_String_);
			return cb_setVoicePerson_Ljava_lang_String_;
		}

		/// <summary>
		/// Sets VoicePerson on the C# object for native__this when Java calls the setter on an
		/// overriding subclass.
		/// </summary>
		static void n_SetVoicePerson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Cyradex.Sdk.Remoteapi.Model.Options __this = global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Options> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.VoicePerson = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string VoicePerson {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='getVoicePerson' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVoicePerson", "()Ljava/lang/String;", "GetGetVoicePersonHandler")]
			get {
				if (id_getVoicePerson == IntPtr.Zero)
					id_getVoicePerson = JNIEnv.GetMethodID (class_ref, "getVoicePerson", "()Ljava/lang/String;");
				// A non-virtual call for subclasses keeps a base call from inside a C# override
				// from looping back into that override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVoicePerson), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVoicePerson", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options']/method[@name='setVoicePerson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setVoicePerson", "(Ljava/lang/String;)V", "GetSetVoicePerson_Ljava_lang_String_Handler")]
			set {
				if (id_setVoicePerson_Ljava_lang_String_ == IntPtr.Zero)
					id_setVoicePerson_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setVoicePerson", "(Ljava/lang/String;)V");
				// Local string reference for the argument. The finally block frees it even when
				// the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setVoicePerson_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVoicePerson", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']"
		[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/model/Options$LOAD_RESTRICTIONS", DoNotGenerateAcw=true)]
		public class LOAD_RESTRICTIONS : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='AGRICULTURE']"
			[Register ("AGRICULTURE")]
			public const int Agriculture = (int) 8192;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='BUILDING']"
			[Register ("BUILDING")]
			public const int Building = (int) 32768;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='COAL']"
			[Register ("COAL")]
			public const int Coal = (int) 16384;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='COMMODITY']"
			[Register ("COMMODITY")]
			public const int Commodity = (int) 262144;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='CORROSIVE']"
			[Register ("CORROSIVE")]
			public const int Corrosive = (int) 128;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='EXPLOSIVE']"
			[Register ("EXPLOSIVE")]
			public const int Explosive = (int) 2048;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='EXPLOSIVES']"
			[Register ("EXPLOSIVES")]
			public const int Explosives = (int) 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='FLAMMABLE_GASES']"
			[Register ("FLAMMABLE_GASES")]
			public const int FlammableGases = (int) 2;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='FLAMMABLE_LIQUIDS']"
			[Register ("FLAMMABLE_LIQUIDS")]
			public const int FlammableLiquids = (int) 4;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='FLAMMABLE_SOLIDS']"
			[Register ("FLAMMABLE_SOLIDS")]
			public const int FlammableSolids = (int) 8;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='GENERAL']"
			[Register ("GENERAL")]
			public const int General = (int) 1024;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='HARMFUL_TO_WATER']"
			[Register ("HARMFUL_TO_WATER")]
			public const int HarmfulToWater = (int) 4096;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='HAZARDOUS']"
			[Register ("HAZARDOUS")]
			public const int Hazardous = (int) 256;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='INHALATION_HAZARDS']"
			[Register ("INHALATION_HAZARDS")]
			public const int InhalationHazards = (int) 512;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='NATURAL_RESOURCES']"
			[Register ("NATURAL_RESOURCES")]
			public const int NaturalResources = (int) 524288;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='OXIDIZERS']"
			[Register ("OXIDIZERS")]
			public const int Oxidizers = (int) 16;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='POISONOUS']"
			[Register ("POISONOUS")]
			public const int Poisonous = (int) 32;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='RADIOACTIVE']"
			[Register ("RADIOACTIVE")]
			public const int Radioactive = (int) 64;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='SAND_AND_GRAVEL']"
			[Register ("SAND_AND_GRAVEL")]
			public const int SandAndGravel = (int) 131072;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='SANITARY_VASTE']"
			[Register ("SANITARY_VASTE")]
			public const int SanitaryVaste = (int) 65536;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_B']"
			[Register ("TUNNEL_CATEGORY_B")]
			public const int TunnelCategoryB = (int) 1048576;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_C']"
			[Register ("TUNNEL_CATEGORY_C")]
			public const int TunnelCategoryC = (int) 2097152;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_D']"
			[Register ("TUNNEL_CATEGORY_D")]
			public const int TunnelCategoryD = (int) 4194304;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/field[@name='TUNNEL_CATEGORY_E']"
			[Register ("TUNNEL_CATEGORY_E")]
			public const int TunnelCategoryE = (int) 8388608;

			/// <summary>
			/// The int constants above are compile-time values inlined into callers, so reading
			/// them needs no JNI call. Each is a distinct power of two from 1 to 8388608, so any
			/// set can be combined with | without overlap and tested with &amp;. For example,
			/// Explosives | Corrosive is 1 | 128 = 129, and 129 &amp; Corrosive is non-zero.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Cached separately from Options.class_ref because the nested class has its own JNI
			/// name and class object.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The nested Java class is named with a $ separator in its JNI class name.
					return JNIEnv.FindClass ("com/cyradex/sdk/remoteapi/model/Options$LOAD_RESTRICTIONS", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual call target for subclasses, mirroring Options.ThresholdClass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared against GetType() the same way Options uses its ThresholdType.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (LOAD_RESTRICTIONS); }
			}

			/// <summary>
			/// Wraps an existing Java LOAD_RESTRICTIONS object, taking over the reference as
			/// transfer directs.
			/// </summary>
			protected LOAD_RESTRICTIONS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Constructor ID for this nested class. It is separate from Options.id_ctor because it
			/// is resolved against a different class.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyradex.sdk.remoteapi.model']/class[@name='Options.LOAD_RESTRICTIONS']/constructor[@name='Options.LOAD_RESTRICTIONS' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public LOAD_RESTRICTIONS () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means the Java object already exists, so no second one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// A C# subclass gets a Java object of its own Java type, created by GetType() and
				// the "()V" signature.
				if (GetType () != typeof (LOAD_RESTRICTIONS)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For exact LOAD_RESTRICTIONS, the no-argument constructor ID is cached on first
				// construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object whose handle SetHandle has just stored,
				// completing the two-step creation.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}
			
		}
	}
}
