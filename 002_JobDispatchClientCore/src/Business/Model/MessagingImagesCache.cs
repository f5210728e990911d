/*
 * Keeps cached image bytes as rows of the SQLite table MessagingImagesCache, each tagged with a
 * byte state and a job id. The parameterised constructor stamps Timestamp with the current UTC
 * time, so each new entry records when it was built.
 */
using System;
using JobDispatch.Client.Core.Business.Contracts;
using SQLite;
using Newtonsoft.Json;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("MessagingImagesCache")]
    public class MessagingImagesCache: BusinessEntityBase
    {
        public MessagingImagesCache() { }
		
        public MessagingImagesCache(string key, byte state, byte[] data, long jobId)
        {
            Key = key;
            State = state;
            Data = data;
            Timestamp = DateTime.UtcNow;
            JobId = jobId;
        }

        /// <summary>
        /// The unique index means inserting a second row with an existing Key fails, and the column
        /// rejects null.
        /// </summary>
        [Indexed(Unique = true)]
        [NotNull]
        public string Key { get; set; }

        public byte State { get; set; }

        public byte[] Data { get; set; }

        [NotNull]
        public DateTime Timestamp { get; set; }

        public long JobId { get; set; }

        /// <summary>
        /// Data is left out, so the log text stays short whatever the image size.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "MessagingImagesCache[Key:'{0}',State:{1},Timestamp:{2},JobId:{3}]",
                Key, State, Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fff"), JobId
            );
        }
    }
}
