namespace JobDispatch.Client.Core.Business.Model
{
    /// <summary>
    /// The user status sent when the app connects: available, call me if needed.
    /// </summary>
    public static class CallMeStatus
    {
        public const int IfNeeded = (int)Rms.Models.Enums.UserStatusTypeEnum.LoggedIn;
    }

    /// <summary>
    /// Job status values compared as plain ints.
    /// </summary>
    public static class JobStatus
    {
        public const int InProgress = (int)Rms.Models.Enums.JobStatusEnum.InProgress;
    }

    /// <summary>
    /// Custom field types as CustomField.CustomFieldTypeId holds them.
    /// </summary>
    public enum JobCustomFieldType
    {
        CustomFieldTypeDropdown = (int)Rms.Models.Enums.CustomFieldTypeEnum.MultiVariantButton
    }
}
