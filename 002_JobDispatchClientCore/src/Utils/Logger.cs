using System;
using System.Globalization;
using System.IO;
using System.Text;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;

namespace JobDispatch.Client.Core.Utils
{
	/// <summary>
	/// Writes one line per entry to the log file IAppSettings.LogFileName in the app's data folder
	/// (the folder of the database). When a line would take the file past
	/// IAppSettings.LogFileSize, the older half of the file is dropped first. Before the app
	/// settings are registered nothing is written.
	/// </summary>
	public class Logger
	{
		private static readonly object _locker = new object();

		private readonly string _name;

		private Logger(string name)
		{
			_name = name;
		}

		public static Logger Create(Type type)
		{
			return new Logger(type != null ? type.Name : string.Empty);
		}

		/// <summary>
		/// Copies the whole log file into destination; nothing is copied when there is no file.
		/// </summary>
		public static void Read(Stream destination)
		{
			lock (_locker)
			{
				var path = LogFilePath(AppSettings);
				if (path == null || !File.Exists(path))
					return;
				using (var file = File.OpenRead(path))
				{
					file.CopyTo(destination);
				}
			}
		}

		public void Debug(string message) { Write("DEBUG", message, null); }

		public void Info(string message) { Write("INFO", message, null); }

		public void InfoFormat(string format, params object[] args) { Write("INFO", Format(format, args), null); }

		public void Warn(string message) { Write("WARN", message, null); }

		public void WarnFormat(string format, params object[] args) { Write("WARN", Format(format, args), null); }

		public void Error(string message) { Write("ERROR", message, null); }

		public void Error(string message, Exception exception) { Write("ERROR", message, exception); }

		public void ErrorFormat(string format, params object[] args) { Write("ERROR", Format(format, args), null); }

		public void Fatal(string message, Exception exception) { Write("FATAL", message, exception); }

		private static string LogFilePath(IAppSettings settings)
		{
			if (settings == null || string.IsNullOrEmpty(settings.LogFileName))
				return null;
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), settings.LogFileName);
		}

		/// <summary>
		/// Read from the app's container on each use, so the settings registered last apply.
		/// </summary>
		private static IAppSettings AppSettings
		{
			get
			{
				try
				{
					var container = UnityContainerBuilder.Instance.Container;
					return container.IsRegistered<IAppSettings>() ? container.Resolve<IAppSettings>() : null;
				}
				catch (Exception)
				{
					// Settings that cannot be built yet leave the entry unwritten.
					return null;
				}
			}
		}

		/// <summary>
		/// A format that does not match its arguments is written as it is rather than lost.
		/// </summary>
		private static string Format(string format, object[] args)
		{
			try
			{
				return string.Format(CultureInfo.InvariantCulture, format ?? string.Empty, args);
			}
			catch (FormatException)
			{
				return format;
			}
		}

		private void Write(string level, string message, Exception exception)
		{
			var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}{5}",
				DateTime.UtcNow, level, _name, message, exception != null ? " " + exception : string.Empty, System.Environment.NewLine);
			lock (_locker)
			{
				try
				{
					var settings = AppSettings;
					var path = LogFilePath(settings);
					if (path == null)
						return;
					var limit = settings.LogFileSize ?? long.MaxValue;
					var bytes = Encoding.UTF8.GetBytes(line);
					var file = new FileInfo(path);
					if (file.Exists && file.Length + bytes.Length > limit)
						DropOlderHalf(path, limit);
					using (var stream = new FileStream(path, FileMode.Append, FileAccess.Write))
					{
						stream.Write(bytes, 0, Math.Min(bytes.Length, (int)Math.Min(limit, int.MaxValue)));
					}
				}
				catch (Exception)
				{
					// A log that cannot be written must not break the caller.
				}
			}
		}

		/// <summary>
		/// Keeps the newest whole lines that fit in half of the limit.
		/// </summary>
		private static void DropOlderHalf(string path, long limit)
		{
			var data = File.ReadAllBytes(path);
			var start = (int)Math.Max(0, data.Length - limit / 2);
			while (start < data.Length && start > 0 && data[start - 1] != (byte)'\n')
				start++;
			var kept = new byte[data.Length - start];
			Array.Copy(data, start, kept, 0, kept.Length);
			File.WriteAllBytes(path, kept);
		}
	}
}
