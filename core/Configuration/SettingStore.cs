/*
 * Persists setting values as Setting rows, keyed by tenant id, user id and name. Each public
 * method resolves a ComplianceDbContext for that call through the IIocResolver and releases it
 * when its using block ends. Each write that changes a row is saved at once. The async members
 * call the synchronous ones and return completed tasks, so an exception is thrown by the call
 * itself rather than from an awaited task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Abp.Configuration;
using Abp.Dependency;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.EntityFrameworkCore;

namespace Peltafen.Compliance.Configuration
{
    /// <summary>
    /// Keeps the setting values that SettingManager changes in the Settings table.
    /// </summary>
    public class SettingStore : ISettingStore, ITransientDependency
    {
        /// <summary>
        /// Each method resolves its own context from this resolver rather than holding one for the
        /// store's lifetime.
        /// </summary>
        private readonly IIocResolver _iocResolver;

        public SettingStore(IIocResolver iocResolver)
        {
            _iocResolver = iocResolver;
        }

        public Task<SettingInfo> GetSettingOrNullAsync(int? tenantId, long? userId, string name)
        {
            return Task.FromResult(GetSettingOrNull(tenantId, userId, name));
        }

        public SettingInfo GetSettingOrNull(int? tenantId, long? userId, string name)
        {
            using (var context = _iocResolver.ResolveAsDisposable<ComplianceDbContext>())
            {
                // A missing row comes back as null rather than as an exception.
                return ToSettingInfo(Find(context.Object, tenantId, userId, name));
            }
        }

        public Task DeleteAsync(SettingInfo setting)
        {
            Delete(setting);
            return Task.CompletedTask;
        }

        public void Delete(SettingInfo setting)
        {
            using (var context = _iocResolver.ResolveAsDisposable<ComplianceDbContext>())
            {
                // Only the key of the given SettingInfo selects the row; its Value plays no part
                // here.
                var stored = Find(context.Object, setting.TenantId, setting.UserId, setting.Name);
                // Deleting a value that was never stored, or is already gone, does nothing and
                // saves nothing.
                if (stored != null)
                {
                    context.Object.Settings.Remove(stored);
                    context.Object.SaveChanges();
                }
            }
        }

        public Task CreateAsync(SettingInfo setting)
        {
            Create(setting);
            return Task.CompletedTask;
        }

        public void Create(SettingInfo setting)
        {
            using (var context = _iocResolver.ResolveAsDisposable<ComplianceDbContext>())
            {
                // No check is made for an existing row with the same key. If two such rows exist,
                // Find returns whichever the database yields first.
                context.Object.Settings.Add(new Setting
                {
                    TenantId = setting.TenantId,
                    UserId = setting.UserId,
                    Name = setting.Name,
                    Value = setting.Value
                });
                context.Object.SaveChanges();
            }
        }

        public Task UpdateAsync(SettingInfo setting)
        {
            Update(setting);
            return Task.CompletedTask;
        }

        public void Update(SettingInfo setting)
        {
            using (var context = _iocResolver.ResolveAsDisposable<ComplianceDbContext>())
            {
                var stored = Find(context.Object, setting.TenantId, setting.UserId, setting.Name);
                // An update for a key with no stored row ends without error, and nothing is
                // created.
                if (stored != null)
                {
                    // Find returns a tracked entity, so this change to Value is what SaveChanges
                    // writes.
                    stored.Value = setting.Value;
                    context.Object.SaveChanges();
                }
            }
        }

        public Task<List<SettingInfo>> GetAllListAsync(int? tenantId, long? userId)
        {
            return Task.FromResult(GetAllList(tenantId, userId));
        }

        public List<SettingInfo> GetAllList(int? tenantId, long? userId)
        {
            using (var context = _iocResolver.ResolveAsDisposable<ComplianceDbContext>())
            {
                // EF Core compares the nullable keys with C# null semantics. GetAllList(null,
                // null) returns the application rows and GetAllList(5, null) the rows of tenant 5,
                // while a row with TenantId 5 and UserId 7 is returned only by GetAllList(5, 7).
                // AsEnumerable ends the database query, so ToSettingInfo runs in memory.
                return context.Object.Settings.AsNoTracking()
                    .Where(s => s.TenantId == tenantId && s.UserId == userId)
                    .AsEnumerable()
                    .Select(ToSettingInfo)
                    .ToList();
            }
        }

        private static Setting Find(ComplianceDbContext context, int? tenantId, long? userId, string name)
        {
            // Matches all three parts exactly, with null matching only null, so a tenant-level
            // lookup never finds a user-level row. The query is tracked so that Delete and Update
            // can act on the result.
            return context.Settings.FirstOrDefault(s => s.TenantId == tenantId && s.UserId == userId && s.Name == name);
        }

        private static SettingInfo ToSettingInfo(Setting setting)
        {
            // Null in gives null out, which lets GetSettingOrNull return null for a missing row.
            return setting == null ? null : new SettingInfo(setting.TenantId, setting.UserId, setting.Name, setting.Value);
        }
    }
}
