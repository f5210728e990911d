/*
 * Reads, replaces and deletes a user's job templates, with each database access wrapped in
 * UseDatabase inherited from BaseDatabaseService. Reads return templates sorted by name. Saving is
 * a full replace: the user's stored templates are deleted first, then the kept templates are
 * inserted with the user id stamped on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class JobTemplateService : BaseDatabaseService, IJobTemplateService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor

        public JobTemplateService()
            : base(_log)
        {

        }

        #endregion

        #region IJobTemplateService interface

        public IList<Job> GetAllTemplates(long userId)
        {
            _log.InfoFormat("Retrieving all templates for User with Id: '{0}' from database.", userId);
            List<Job> templates = new List<Job>();
            UseDatabase(() =>
            {
                // Ordering by Name gives callers the templates alphabetically. The empty list
                // created above stays the result until this assignment replaces it.
                templates = JobDispatchDatabase.GetJobTemplates(userId).OrderBy(t => t.Name).ToList();
            });

            _log.InfoFormat("Number of existing templates in database is {0}", templates.Count());
            return templates;
        }

        public void InsertJobTemplates(IList<Job> jobTemplates, long userId)
        {
            UseDatabase(() =>
            {
                // Deleting before inserting means any template missing from jobTemplates is gone
                // afterwards. An empty list clears all of the user's templates.
                JobDispatchDatabase.DeleteJobTemplates(userId);
                // Only templates with TemplateId of zero or more are stored. For example,
                // TemplateId -1 is dropped and 0 is kept.
                foreach (var jobTemplate in jobTemplates.Where(jobTemplate => jobTemplate.TemplateId > -1))
                {
                    jobTemplate.UserId = userId;
                    JobDispatchDatabase.InsertJobTemplate(jobTemplate);
                }
            });
        }
        public void DeleteJobTemplate(long jobId)
        {
            UseDatabase(() =>
            {
                JobDispatchDatabase.DeleteJobTemplate(jobId);
            });
        }

        #endregion
    }
}
