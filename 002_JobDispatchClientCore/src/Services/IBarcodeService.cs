using System.Collections.Generic;
using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Core.Services
{
    public interface IBarcodeService
    {
        /// <summary>
        /// A report is stored even when the barcode is already there.
        /// </summary>
        bool InsertBarcode(Business.Model.Barcode barcode, bool isReport = false);
        void DeleteBarcodes(long taskId);
        void DeleteBarcode(Business.Model.Barcode barcode);
        IList<Business.Model.Barcode> GetBarcodes(long taskId);
        int MarkAsScanned(long taskId, string barcodeValue);
        List<BarcodeSearchResult> Search(string barcodeValue, long userId);
    }
}
