/*
 * Adds the LlavesMaestrasTenant table to the ConfiguracionDbContext database and records the full
 * model that holds once that table exists. Up creates the table with a unique index on TenantId,
 * so a tenant can own at most one row, and Down removes the table again. BuildTargetModel restates
 * every entity, column, index and relationship, including the tables this migration leaves
 * untouched. Column types follow SQLite storage classes: byte array identifiers are BLOB, long
 * timestamps, int values and bools are INTEGER, and strings are TEXT.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Migraciones;

/// <summary>
/// The DbContext and Migration attributes tie this class to ConfiguracionDbContext and give the
/// identifier under which the migration is recorded once applied; migrations run in the order of
/// these identifiers.
/// </summary>
[DbContext(typeof(ConfiguracionDbContext))]
[Migration("20260710012819_AgregarLlaveMaestraTenant")]
public class AgregarLlaveMaestraTenant : Migration
{
    /// <summary>
    /// All five columns are created NOT NULL, so inserting a row requires an identifier, a tenant,
    /// ClaveEnvuelta, Version and CreadaEn.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "LlavesMaestrasTenant",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                ClaveEnvuelta = table.Column<byte[]>(type: "BLOB", nullable: false),
                Version = table.Column<int>(type: "INTEGER", nullable: false),
                CreadaEn = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // Id alone is the primary key; TenantId uniqueness is enforced separately by the
                // index below.
                table.PrimaryKey("PK_LlavesMaestrasTenant", x => x.Id);
            });

        // Because the index is unique, a second insert for the same TenantId fails, so changing a
        // tenant's row means updating it rather than adding another.
        migrationBuilder.CreateIndex(
            name: "IX_LlavesMaestrasTenant_TenantId",
            table: "LlavesMaestrasTenant",
            column: "TenantId",
            unique: true);
    }

    /// <summary>
    /// Dropping the table also removes its index, so no separate DropIndex call is needed; any
    /// stored rows are discarded.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            name: "LlavesMaestrasTenant");
    }

    /// <summary>
    /// Builds the model that holds after Up runs; it issues no database commands itself.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        modelBuilder
            .HasAnnotation("ProductVersion", "10.0.9");

        modelBuilder.Entity("Evdero.Configuracion.Domain.DefinicionOpcion", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<long>("ActualizadoEn")
                    .HasColumnType("INTEGER");

                b.Property<int>("Alcance")
                    .HasColumnType("INTEGER");

                // Clave also has a unique index further down, so two option definitions can't
                // share a key; SQLite itself does not enforce the 100-character limit on TEXT
                // columns.
                b.Property<string>("Clave")
                    .IsRequired()
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<long>("CreadoEn")
                    .HasColumnType("INTEGER");

                b.Property<string>("DescripcionUi")
                    .IsRequired()
                    .HasMaxLength(256)
                    .HasColumnType("TEXT");

                b.Property<bool>("EsObsoleta")
                    .HasColumnType("INTEGER");

                b.Property<string>("Modulo")
                    .IsRequired()
                    .HasMaxLength(50)
                    .HasColumnType("TEXT");

                b.Property<int>("Nivel")
                    .HasColumnType("INTEGER");

                // Without IsRequired, this column allows NULL, unlike the other string columns of
                // this entity.
                b.Property<string>("PermisoRequerido")
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<bool>("PermiteOverrideManual")
                    .HasColumnType("INTEGER");

                b.Property<int>("TipoDato")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("Clave")
                    .IsUnique();

                b.HasIndex("Modulo");

                // The null second argument leaves the table without a schema name.
                b.ToTable("DefinicionesOpciones", (string)null);
            });

        // This entry matches the table created in Up column for column, including the unique
        // TenantId index.
        modelBuilder.Entity("Evdero.Configuracion.Domain.LlaveMaestraTenant", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<byte[]>("ClaveEnvuelta")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<long>("CreadaEn")
                    .HasColumnType("INTEGER");

                b.Property<byte[]>("TenantId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<int>("Version")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("TenantId")
                    .IsUnique();

                b.ToTable("LlavesMaestrasTenant", (string)null);
            });

        modelBuilder.Entity("Evdero.Configuracion.Domain.PlantillaPais", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<long>("ActualizadoEn")
                    .HasColumnType("INTEGER");

                // Together with the unique index on CodigoPais plus Version, a country code may
                // appear once per version. For example, two rows for the same code with Version
                // "1" and "2" are allowed, but a repeat of either pair is rejected.
                b.Property<string>("CodigoPais")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("TEXT");

                b.Property<long>("CreadoEn")
                    .HasColumnType("INTEGER");

                b.Property<string>("Nombre")
                    .IsRequired()
                    .HasMaxLength(128)
                    .HasColumnType("TEXT");

                b.Property<string>("Version")
                    .IsRequired()
                    .HasMaxLength(32)
                    .HasColumnType("TEXT");

                b.Property<long>("VigenteDesde")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("CodigoPais", "Version")
                    .IsUnique();

                b.ToTable("PlantillasPais", (string)null);
            });

        modelBuilder.Entity("Evdero.Configuracion.Domain.RegistroCambioConfiguracion", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<string>("ClaveOpcion")
                    .IsRequired()
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<long>("Fecha")
                    .HasColumnType("INTEGER");

                b.Property<bool>("FueOverrideDeLey")
                    .HasColumnType("INTEGER");

                b.Property<byte[]>("TenantId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<byte[]>("UsuarioId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                // ValorAnterior may be NULL, while ValorNuevo is required.
                b.Property<string>("ValorAnterior")
                    .HasColumnType("TEXT");

                b.Property<string>("ValorNuevo")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // This index is not unique, so several entries may share tenant, option key and
                // Fecha. The column order suits filtering by tenant and key and then ranging over
                // Fecha.
                b.HasIndex("TenantId", "ClaveOpcion", "Fecha");

                b.ToTable("RegistrosCambioConfiguracion", (string)null);
            });

        modelBuilder.Entity("Evdero.Configuracion.Domain.ValorConfiguracion", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<long>("ActualizadoEn")
                    .HasColumnType("INTEGER");

                b.Property<byte[]>("ActualizadoPorUsuarioId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<long>("CreadoEn")
                    .HasColumnType("INTEGER");

                b.Property<byte[]>("DefinicionOpcionId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<bool>("EsOverrideManualDeLey")
                    .HasColumnType("INTEGER");

                // SucursalId is the only nullable identifier in this entity, which is why the two
                // indexes below are both needed.
                b.Property<byte[]>("SucursalId")
                    .HasColumnType("BLOB");

                b.Property<byte[]>("TenantId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<string>("ValorSerializado")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // SQLite treats NULLs as distinct in unique indexes, so the three-column index
                // below can't stop two rows with the same tenant and option and a NULL SucursalId.
                // This filtered index covers exactly those rows and allows only one per tenant and
                // option.
                b.HasIndex("TenantId", "DefinicionOpcionId")
                    .IsUnique()
                    .HasFilter("\"SucursalId\" IS NULL");

                // For rows that have a SucursalId, this index allows one value per tenant,
                // SucursalId and option.
                b.HasIndex("TenantId", "SucursalId", "DefinicionOpcionId")
                    .IsUnique();

                b.ToTable("ValoresConfiguracion", (string)null);
            });

        modelBuilder.Entity("Evdero.Configuracion.Domain.ValorPlantillaPais", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<string>("ClaveOpcion")
                    .IsRequired()
                    .HasMaxLength(100)
                    .HasColumnType("TEXT");

                b.Property<byte[]>("PlantillaPaisId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<string>("ValorSerializado")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // Each option key can appear only once within a template.
                b.HasIndex("PlantillaPaisId", "ClaveOpcion")
                    .IsUnique();

                b.ToTable("ValoresPlantillaPais", (string)null);
            });

        modelBuilder.Entity("Evdero.Configuracion.Domain.ValorPlantillaPais", b =>
            {
                // The required foreign key means every ValorPlantillaPais row points at an
                // existing PlantillaPais, and deleting a template also deletes its values through
                // the cascade.
                b.HasOne("Evdero.Configuracion.Domain.PlantillaPais", null)
                    .WithMany("Valores")
                    .HasForeignKey("PlantillaPaisId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("Evdero.Configuracion.Domain.PlantillaPais", b =>
            {
                // Valores is the collection side of the relationship above, giving PlantillaPais
                // access to its values.
                b.Navigation("Valores");
            });
#pragma warning restore 612, 618
    }
}
