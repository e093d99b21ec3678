// Stand-in for the Administration service tier's contracts: the members the web application calls or maps.
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface IHelpArticleQueryService
    {
        IEnumerable<HelpArticleResponse> GetAll();
        HelpArticleResponse GetById(long id);
        IEnumerable<HelpArticleResponse> GetByUrl(string url, string culture);
        IEnumerable<HelpArticleTranslationResponse> GetHelpArticleTranslationsByArticle(long helpArticleId);
        IEnumerable<MenuItemResponse> GetAllMenuItems();
    }

    public interface IEntityQueryService
    {
        EntityResponse GetById(long id);
        IEnumerable<EntityResponse> GetAll();
        long GetAutoNotificationLanguagePreference(long entityId);
    }
}

namespace Brinofen.Administration.Services.Contracts.CommandServices
{
    using Brinofen.Administration.Services.Contracts.Requests;

    public interface IHelpArticleCommandService
    {
        long SaveOrUpdate(HelpArticleRequest request);
        void Delete(long id);
        long SaveTranslation(HelpArticleTranslationRequest request);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class HelpArticleResponse
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string URL { get; set; }
        public List<HelpArticleMenuItemResponse> HelpArticleMenuItems { get; set; } = new List<HelpArticleMenuItemResponse>();
    }

    public class HelpArticleMenuItemResponse
    {
        public long Id { get; set; }
        public long HelpArticleId { get; set; }
        public string Name { get; set; }
        public string URL { get; set; }
        public string ToolTip { get; set; }
    }

    public class HelpArticleTranslationResponse
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string URL { get; set; }
        public long CultureId { get; set; }
        public long HelpArticleId { get; set; }
    }

    public class MenuItemResponse
    {
        public string Name { get; set; }
        public string URL { get; set; }
        public string ToolTip { get; set; }
    }

    public class CultureResponse
    {
        public long CultureId { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public class EntityResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public long? ParentId { get; set; }
        public long EntityTypeId { get; set; }
        public bool CanZeroSuggestedQty { get; set; }
        public byte CanEditBuildTo { get; set; }
    }

    public class SecurityGroupResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }
        public bool IsEditable { get; set; }
    }

    public class UserResponse
    {
        public long Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public long? CultureId { get; set; }
        public long[] SecurityGroups { get; set; }
        public EntityResponse Entity { get; set; }
    }

    public class UserSettingValueResponse
    {
        public long UserId { get; set; }
        public long UserSettingId { get; set; }
        public string Value { get; set; }
    }
}

namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class HelpArticleRequest
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string URL { get; set; }
        public List<HelpArticleMenuItemRequest> HelpArticleMenuItems { get; set; }
    }

    public class HelpArticleMenuItemRequest
    {
        public long Id { get; set; }
        public long HelpArticleId { get; set; }
        public string Name { get; set; }
        public string URL { get; set; }
        public string ToolTip { get; set; }
    }

    public class HelpArticleTranslationRequest
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string URL { get; set; }
        public long CultureId { get; set; }
        public long HelpArticleId { get; set; }
    }

    public class BasicUserRequest
    {
        public long? Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
