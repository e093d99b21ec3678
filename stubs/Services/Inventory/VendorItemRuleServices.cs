// Stand-in for the Inventory service tier's vendor items and their assignment rules (per store or
// per zone), kept in the shared store.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class VendorItemService : IVendorItemQueryService, IVendorItemRuleQueryService
    {
        public VendorItemResponse GetByVendorItemId(long vendorItemId)
        {
            lock (Store.Sync)
            {
                return Describe(ItemData.VendorItems.FirstOrDefault(x => x.VendorItemId == vendorItemId) ?? throw new MissingResourceException("Vendor item not found."));
            }
        }

        public IEnumerable<VendorItemResponse> GetVendorItemsForThoseVendorsThatAreDesignatedAsNationalVendors()
        {
            lock (Store.Sync)
            {
                var national = ItemData.Vendors.Where(x => x.IsNational).Select(x => x.Id).ToList();
                return ItemData.VendorItems.Where(x => national.Contains(x.VendorId)).Select(Describe).ToList();
            }
        }

        /// <summary>The store's own rules first, then those of the zones that hold the store.</summary>
        public IEnumerable<VendorItemRuleResponse> GetRulesByEntityAndItem(long entityId, string vendorCode)
        {
            lock (Store.Sync)
            {
                var entities = Store.Table<StoredEntity>("entities");
                var entityRules = VendorItemEntityRuleService.Rules.Where(x => !x.Deleted && x.VendorCode == vendorCode && x.EntityId == entityId)
                    .Select(x => Level(x, 1, "Restaurant", entities.FirstOrDefault(e => e.Id == x.EntityId)?.Name));
                var zoneRules = VendorItemZoneRuleService.Rules.Where(x => !x.Deleted && x.VendorCode == vendorCode)
                    .Select(x => new { Rule = x, Zone = ZoneQueryService.Zones.FirstOrDefault(z => z.ZoneId == x.ZoneId) })
                    .Where(x => x.Zone != null && x.Zone.EntityIds.Contains(entityId))
                    .Select(x => Level(x.Rule, 2, "Zone", x.Zone.ZoneName));
                return entityRules.Concat(zoneRules).ToList();
            }
        }

        private static VendorItemRuleResponse Level(VendorItemRuleBaseResponse rule, int order, string level, string entity)
        {
            return new VendorItemRuleResponse
            {
                RuleLevelOrder = order,
                RuleLevel = level,
                Entity = entity,
                VendorCode = rule.VendorCode,
                Rule = rule.Rule,
                ActiveDate = rule.ActiveDate,
                ExpirationDate = rule.ExpirationDate
            };
        }

        /// <summary>The vendor item with its vendor's name, its zone rules and whether its rules are active or still to apply.</summary>
        private static VendorItemResponse Describe(VendorItemResponse row)
        {
            var copy = Store.Copy(row);
            var zoneRules = VendorItemZoneRuleService.Rules.Where(x => !x.Deleted && x.VendorCode == row.VendorCode).ToList();
            var rules = zoneRules.Cast<VendorItemRuleBaseResponse>()
                .Concat(VendorItemEntityRuleService.Rules.Where(x => !x.Deleted && x.VendorCode == row.VendorCode)).ToList();
            copy.VendorName = ItemData.Vendors.FirstOrDefault(x => x.Id == row.VendorId)?.Name;
            copy.VendorItemZoneRule = zoneRules.Select(VendorItemRules.Describe).ToList();
            copy.AnyActiveRules = rules.Any(x => (x.ActiveDate ?? DateTime.MinValue) <= DateTime.Now && !x.IsExpired);
            copy.AnyUnAppliedRules = rules.Any(x => !x.ApplyDate.HasValue);
            return copy;
        }
    }

    public class VendorItemZoneRuleService : IVendorItemZoneRuleQueryService, IVendorItemZoneRuleCommandsService
    {
        public static List<VendorItemZoneRuleResponse> Rules => Store.Table<VendorItemZoneRuleResponse>("vendorItemZoneRules");

        public IEnumerable<VendorItemZoneRuleResponse> GetListByVendorCode(string vendorCode)
        {
            lock (Store.Sync)
            {
                return Rules.Where(x => !x.Deleted && x.VendorCode == vendorCode).Select(VendorItemRules.Describe).ToList();
            }
        }

        public long SaveOrUpdate(VendorItemZoneRuleRequest request)
        {
            lock (Store.Sync)
            {
                if (!ZoneQueryService.Zones.Any(x => x.ZoneId == request.ZoneId))
                {
                    throw new MissingResourceException("Zone not found.");
                }

                var rule = VendorItemRules.Save(Rules, request);
                rule.ZoneId = request.ZoneId;
                rule.ZoneTypeId = request.ZoneTypeId;
                return rule.VendorItemRuleId;
            }
        }
    }

    public class VendorItemEntityRuleService : IVendorItemEntityRuleQueryService, IVendorItemEntityRuleCommandsService
    {
        public static List<VendorItemEntityRuleResponse> Rules => Store.Table<VendorItemEntityRuleResponse>("vendorItemEntityRules");

        public IEnumerable<VendorItemEntityRuleResponse> GetListByVendorCode(string vendorCode)
        {
            lock (Store.Sync)
            {
                return Rules.Where(x => !x.Deleted && x.VendorCode == vendorCode).Select(VendorItemRules.Describe).ToList();
            }
        }

        public long SaveOrUpdate(VendorItemEntityRuleRequest request)
        {
            lock (Store.Sync)
            {
                new EntityQueryService().GetById(request.EntityId); // an unknown entity throws, as listing its rules would
                var rule = VendorItemRules.Save(Rules, request);
                rule.EntityId = request.EntityId;
                return rule.VendorItemRuleId;
            }
        }

        /// <summary>
        /// The vendor item code's rules in force today for the entity, the stores below it, or the
        /// zones that hold them, are marked applied now.
        /// </summary>
        public void ApplyRule(string vendorCode, long entityId)
        {
            lock (Store.Sync)
            {
                var entityIds = ItemData.EntitiesAtOrBelow(entityId);
                var zoneIds = ZoneQueryService.Zones.Where(x => x.EntityIds.Any(entityIds.Contains)).Select(x => x.ZoneId).ToList();
                var rules = Rules.Where(x => entityIds.Contains(x.EntityId)).Cast<VendorItemRuleBaseResponse>()
                    .Concat(VendorItemZoneRuleService.Rules.Where(x => zoneIds.Contains(x.ZoneId)));
                foreach (var rule in rules.Where(x => !x.Deleted && x.VendorCode == vendorCode && (x.ActiveDate ?? DateTime.MinValue) <= DateTime.Now && !x.IsExpired))
                {
                    rule.ApplyDate = DateTime.Now;
                }
            }
        }
    }

    public static class VendorItemRules
    {
        /// <summary>Adds the rule, or changes the stored rule of the request's id.</summary>
        public static T Save<T>(List<T> rules, VendorItemRuleRequest request) where T : VendorItemRuleBaseResponse, new()
        {
            var rule = request.VendorItemRuleId == 0 ? null
                : rules.FirstOrDefault(x => x.VendorItemRuleId == request.VendorItemRuleId) ?? throw new MissingResourceException("Vendor item rule not found.");
            if (rule == null)
            {
                rule = new T { VendorItemRuleId = Store.NextId(rules, x => x.VendorItemRuleId) };
                rules.Add(rule);
            }

            rule.VendorCode = request.VendorCode;
            rule.VendorId = request.VendorId;
            rule.Rule = request.Rule;
            rule.ActiveDate = request.ActiveDate;
            rule.ExpirationDate = request.ExpirationDate;
            rule.ApplyDate = request.ApplyDate;
            rule.UpdatedBy = request.UpdatedBy;
            rule.UpdatedDate = DateTime.Now;
            rule.Deleted = request.Deleted;
            return rule;
        }

        /// <summary>A copy of the rule with its vendor's name.</summary>
        public static T Describe<T>(T rule) where T : VendorItemRuleBaseResponse
        {
            var copy = Store.Copy(rule);
            copy.VendorName = ItemData.Vendors.FirstOrDefault(x => x.Id == rule.VendorId)?.Name;
            return copy;
        }
    }
}
