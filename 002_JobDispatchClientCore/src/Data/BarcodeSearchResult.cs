/*
 * Flat result of a barcode lookup, carrying the matched job and task ids, names and status ids,
 * plus the barcode value and two flags.
 */
using Rms.Models.Enums;

namespace JobDispatch.Client.Core.Data
{
    public class BarcodeSearchResult
    {
        public bool IsSection { get; set; }

        public long JobId { get; set; }

        public string JobName { get; set; }

        public int JobStatusId { get; set; }

        public long TaskId { get; set; }

        public string TaskName { get; set; }

        public int TaskStatusId { get; set; }

        public string BarcodeValue { get; set; }

        public bool CollectBarCodes { get; set; }
    }
}
