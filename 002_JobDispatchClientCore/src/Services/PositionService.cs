/*
 * Stores, counts, lists and deletes Position records, with each database access wrapped in
 * UseDatabase. Deletion works either by user id, removing all of that user's positions in one
 * call, or one record at a time by each Position's Id.
 */
using System.Collections.Generic;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class PositionService : BaseDatabaseService, IPositionService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor

        public PositionService()
            : base(_log)
        {

        }

        #endregion

        public void SavePosition(Position position)
        {
            // The position is written into the log through its string form before it is inserted.
            _log.InfoFormat("Stores a new {0} to database.", position);
            UseDatabase(() =>
            {
                JobDispatchDatabase.InsertPosition(position);
            });
        }

        public int CountPositions(long userId)
        {
            _log.InfoFormat("Retrieving count of all Position for User Id: '{0}' from database.", userId);
            int totalPositions = 0;
            UseDatabase(() =>
            {
                // totalPositions stays 0 until this assignment replaces it, so 0 is what callers
                // get before a count is read.
                totalPositions = JobDispatchDatabase.CountPositions(userId);
            });
            _log.InfoFormat("Number of positions in database is {0}", totalPositions);
            return totalPositions;
        }

        public IList<Position> GetPositions(long userId)
        {
            _log.InfoFormat("Retrieving all Position for User Id: '{0}' from database.", userId);
            List<Position> positions = new List<Position>();
            UseDatabase(() =>
            {
                // Replaces the empty list created above with the rows read for this user.
                positions = JobDispatchDatabase.GetPositions(userId);
            });
            return positions;
        }

        public void DeletePositions(long userId)
        {
            _log.InfoFormat("Deleting all positions for User Id: {0}.", userId);
            UseDatabase(() =>
            {
                JobDispatchDatabase.DeletePositions(userId);
            });
        }

        public void DeletePosition(Position position)
        {
            UseDatabase(() =>
            {
                // Only position.Id is used, so any Position object carrying the right Id deletes
                // that row.
                JobDispatchDatabase.DeletePosition(position.Id);
            });
        }

        public void DeletePositions(IList<Position> positions)
        {
            // Deletes positions one by one, each through its own DeletePosition call and so its
            // own UseDatabase call, rather than in a single batch.
            foreach (var position in positions)
            {
                DeletePosition(position);
            }
        }
    }
}
