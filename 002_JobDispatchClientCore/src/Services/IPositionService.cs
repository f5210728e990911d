/*
 * Saves positions one at a time, counts and reads them per user, and deletes one, a given list, or
 * all of a user's; GetPositions returns the IList type that SendPositions takes.
 */
using System.Collections.Generic;

namespace JobDispatch.Client.Core.Services
{
    public interface IPositionService
    {
        void SavePosition(Business.Model.Position position);
        int CountPositions(long userId);
        IList<Business.Model.Position> GetPositions(long userId);
        void DeletePosition(Business.Model.Position position);
        void DeletePositions(long userId);
        void DeletePositions(IList<Business.Model.Position> positions);
    }
}
