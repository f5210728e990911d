/*
 * Stores job templates as Job objects per user: inserts a list, reads all of a user's templates
 * and deletes one by job id.
 */
using System.Collections.Generic;

namespace JobDispatch.Client.Core.Services
{
    public interface IJobTemplateService
    {
        void InsertJobTemplates(IList<Business.Model.Job> jobTemplates, long userId);
        IList<Business.Model.Job> GetAllTemplates(long userId);
        void DeleteJobTemplate(long jobId);
    }
}
