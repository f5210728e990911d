using System;

namespace JobDispatch.Client.Android.Infrastructure.CustomDialogs
{
    /// <summary>
    /// One selector row: icon and text resource ids plus an optional action run on tap.
    /// </summary>
    public class CustomSelectorDialogModel
    {
        public virtual int ItemIconResource { get; set; }
        public virtual int ItemTextResource { get; set; }
        public virtual Action OnItemClick { get; set; }
    }
}
