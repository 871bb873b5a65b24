/*
 * EF Core context for records, their per-hole details and platforms. Details point to records only
 * by StretchId.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Stretch.Platforms;
using Zalvotia.Ics.Stretch.Records;

namespace Zalvotia.Ics.Stretch.EntityFrameworkCore
{
    public class StretchDbContext(DbContextOptions<StretchDbContext> options) : DbContext(options)
    {
        public DbSet<StretchRecord> StretchRecords => Set<StretchRecord>();

        public DbSet<StretchDetail> StretchDetails => Set<StretchDetail>();

        public DbSet<Platform> Platforms => Set<Platform>();
    }
}
