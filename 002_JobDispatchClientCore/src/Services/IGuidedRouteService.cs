/*
 * Keeps guided routes per user: bulk and single inserts, lookups by route id or by file path with
 * or without a user id, and deletion. OnRefresh passes no arguments, so subscribers re-read routes
 * themselves.
 */
using System.Collections.Generic;

namespace JobDispatch.Client.Core.Services
{
    public interface IGuidedRouteService
    {
        event System.Action OnRefresh;

        void InsertGuidedRoutes(IList<Business.Model.GuidedRoute> guidedRoutes, long userId);
        bool InsertGuidedRoute(Business.Model.GuidedRoute guidedRoute);
        IList<Business.Model.GuidedRoute> GetGuidedRoutes(long userId);
        Business.Model.GuidedRoute GetGuidedRoute(string filePath, long userId);
        Business.Model.GuidedRoute GetGuidedRoute(long routeId, long userId);
        Business.Model.GuidedRoute GetGuidedRoute(string filePath);
        void DeleteGuidedRoute(long routeId, long userId);
    }
}
