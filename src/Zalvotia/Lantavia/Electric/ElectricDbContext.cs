/*
 * The EF Core context for all six entity kinds. With no OnModelCreating, tables and keys come from
 * conventions, with each entity's Guid Id as its key, and ElectricWebModule creates the schema
 * from this model.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Lantavia.Electric.Alerts;
using Zalvotia.Lantavia.Electric.Clients;
using Zalvotia.Lantavia.Electric.Electrics;
using Zalvotia.Lantavia.Electric.Faces;

namespace Zalvotia.Lantavia.Electric;

public class ElectricDbContext(DbContextOptions<ElectricDbContext> options) : DbContext(options)
{
    public DbSet<ElectricClient> ElectricClients { get; set; }

    public DbSet<ElectricAlertSetting> ElectricAlertSettings { get; set; }

    public DbSet<ElectricAlertRecord> ElectricAlertRecords { get; set; }

    public DbSet<ElectricRecord> ElectricRecords { get; set; }

    public DbSet<ElectricFaceEmployee> ElectricFaceEmployees { get; set; }

    public DbSet<ElectricFaceRecord> ElectricFaceRecords { get; set; }
}
