/*
 * Carries a Barcode together with a numeric user id, with no logic of its own.
 */
using JobDispatch.Client.Core.Business.Contracts;

namespace JobDispatch.Client.Core.Business.Model
{
    public class BarcodeModel
    {
        public Barcode Barcode { get; set; }

        public long UserId { get; set; }
    }
}
