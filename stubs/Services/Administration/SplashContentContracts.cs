// Stand-in for the Administration service tier's splash page content contracts: the members the
// web application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface ISplashContentQueryService
    {
        IEnumerable<SplashContentResponse> GetContentByDateRange(DateTime startDate, DateTime endDate);

        IEnumerable<SplashContentResponse> GetActiveContentListBasedOnZonesByEntityId(long entityId, DateTime date);

        SplashContentResponse GetContentById(long splashPageId);

        IEnumerable<SplashContentResponse> GetSplashListWithNoContent();
    }
}

namespace Brinofen.Administration.Services.Contracts.CommandServices
{
    using Brinofen.Administration.Services.Contracts.Requests;

    public interface ISplashContentCommandService
    {
        long UpdateSplashContent(SplashContentRequest request);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class SplashContentResponse
    {
        public long Id { get; set; }
        public int? ZoneId { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public DateTime IntroductionDate { get; set; }
        public DateTime DiscontinueDate { get; set; }
        public long UpdatedUserId { get; set; }
        public bool IsActive { get; set; }
    }
}

namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class SplashContentRequest
    {
        public long Id { get; set; }
        public int? ZoneId { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public DateTime IntroductionDate { get; set; }
        public DateTime DiscontinueDate { get; set; }
        public long UpdatedUserId { get; set; }
        public bool IsActive { get; set; }
    }
}
