/*
 * Moves the inventory schema forward by adding costing figures and an optional subcategory link to
 * the sales-product table, and by creating a subcategory table that is unique per tenant, category
 * and name. Up makes those changes, Down removes them again, and BuildTargetModel describes the
 * whole entity model as it stands once Up has run, which EF Core reads when it needs this
 * migration's target model. Column types are SQLite storage classes: identifiers are BLOB,
 * decimals and some prices are TEXT, and flags, enums, counters and timestamps are INTEGER.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Inventario.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    [DbContext(typeof(InventarioDbContext))]
    [Migration("20260708091345_AgregarSubcategoriasYCosteo")]
    public class AgregarSubcategoriasYCosteo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The costing columns are NOT NULL, and SQLite only accepts adding a NOT NULL column
            // when it carries a non-null default, so every product row that already exists
            // receives 0 here. Precision 18 with scale 4 leaves room for 14 integer digits and 4
            // decimals, such as 1234.5678.
            migrationBuilder.AddColumn<decimal>(
                name: "CostoDirecto",
                table: "ProductosVenta",
                type: "TEXT",
                precision: 18,
                scale: 4,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CostoIndirecto",
                table: "ProductosVenta",
                type: "TEXT",
                precision: 18,
                scale: 4,
                nullable: false,
                defaultValue: 0m);

            // Scale 2 within precision 5 allows at most three integer digits, so the largest value
            // this shape describes is 999.99; like the cost columns, it starts at 0 for rows that
            // already exist.
            migrationBuilder.AddColumn<decimal>(
                name: "MargenGanancia",
                table: "ProductosVenta",
                type: "TEXT",
                precision: 5,
                scale: 2,
                nullable: false,
                defaultValue: 0m);

            // Nullable, so products present before this migration simply have no subcategory; the
            // only relationship declared in the target model is the combo one, so nothing at the
            // database level ties this value to a subcategory row.
            migrationBuilder.AddColumn<byte[]>(
                name: "SubcategoriaId",
                table: "ProductosVenta",
                type: "BLOB",
                nullable: true);

            // Each subcategory belongs to one tenant and one category, and CategoriaId is required
            // here, whereas a product's CategoriaId in the target model is optional. Orden is a
            // plain integer with no index or uniqueness, so two subcategories may share the same
            // value.
            migrationBuilder.CreateTable(
                name: "SubcategoriasProducto",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CategoriaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Nombre = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    Orden = table.Column<int>(type: "INTEGER", nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SubcategoriasProducto", x => x.Id);
                });

            // Non-unique because many products of one tenant can share a subcategory; putting
            // TenantId first lets the index serve filters by tenant alone as well as by tenant and
            // subcategory.
            migrationBuilder.CreateIndex(
                name: "IX_ProductosVenta_TenantId_SubcategoriaId",
                table: "ProductosVenta",
                columns: new[] { "TenantId", "SubcategoriaId" });

            // Unique across all three columns: a tenant may use the name "Frías" in two different
            // categories, but inserting a second "Frías" in the same category of the same tenant
            // fails.
            migrationBuilder.CreateIndex(
                name: "IX_SubcategoriasProducto_TenantId_CategoriaId_Nombre",
                table: "SubcategoriasProducto",
                columns: new[] { "TenantId", "CategoriaId", "Nombre" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Undoes Up in roughly reverse order; the table can go first because no other table
            // declares a foreign key to it.
            migrationBuilder.DropTable(
                name: "SubcategoriasProducto");

            // The index covering SubcategoriaId is removed before that column, since SQLite
            // refuses to drop a column that an index still references.
            migrationBuilder.DropIndex(
                name: "IX_ProductosVenta_TenantId_SubcategoriaId",
                table: "ProductosVenta");

            // Dropping these columns discards any costing and subcategory data entered since Up
            // ran; running Up again brings the columns back with 0 and null, not with the earlier
            // values.
            migrationBuilder.DropColumn(
                name: "CostoDirecto",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "CostoIndirecto",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "MargenGanancia",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "SubcategoriaId",
                table: "ProductosVenta");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Warnings CS0612 and CS0618 report uses of obsolete members and are silenced around
            // this generated model; the annotation records the EF Core version the model was
            // generated with.
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.9");

            // Category names are unique within a tenant, so each name can exist at most once per
            // tenant.
            modelBuilder.Entity("Evdero.Inventario.Domain.CategoriaProducto", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Nombre")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<int>("Orden")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "Nombre")
                        .IsUnique();

                    b.ToTable("CategoriasProducto");
                });

            // PrecioAdicional is a string property with no IsRequired, so a component can have no
            // extra price, and GrupoSeleccion is optional too. The unique pair of ComboId and
            // ProductoComponenteId lets a given product appear at most once in any single combo.
            modelBuilder.Entity("Evdero.Inventario.Domain.ComponenteCombo", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("ComboId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<bool>("EsObligatorio")
                        .HasColumnType("INTEGER");

                    b.Property<string>("GrupoSeleccion")
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<string>("PrecioAdicional")
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("ProductoComponenteId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("ComboId", "ProductoComponenteId")
                        .IsUnique();

                    b.ToTable("ComponentesCombo");
                });

            // Names are unique within a tenant; CodigoCabys is required and limited to 13
            // characters, and TasaIva uses the same 5,2 shape as MargenGanancia, so it tops out at
            // 999.99.
            modelBuilder.Entity("Evdero.Inventario.Domain.PerfilFiscalProducto", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CodigoCabys")
                        .IsRequired()
                        .HasMaxLength(13)
                        .HasColumnType("TEXT");

                    b.Property<int>("CodigoTarifaIva")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Nombre")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TasaIva")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("TipoImpuesto")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UnidadMedidaFiscal")
                        .IsRequired()
                        .HasMaxLength(16)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "Nombre")
                        .IsUnique();

                    b.ToTable("PerfilesFiscales");
                });

            // The four properties added by Up appear here with matching precisions. CategoriaId
            // and SubcategoriaId lack IsRequired and are nullable, while PerfilFiscalId is
            // required. PrecioBase is a required string property stored as TEXT, unlike the
            // decimal cost fields.
            modelBuilder.Entity("Evdero.Inventario.Domain.ProductoVenta", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<bool>("Activo")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AplicaServicio10")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CategoriaId")
                        .HasColumnType("BLOB");

                    b.Property<string>("Codigo")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("CostoDirecto")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("CostoIndirecto")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EsCombo")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ImagenPath")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("MargenGanancia")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<string>("Nombre")
                        .IsRequired()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("PerfilFiscalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("PrecioBase")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SubcategoriaId")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("UnidadVenta")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Product codes are unique per tenant; the two other indexes are non-unique
                    // and both lead with TenantId.
                    b.HasIndex("TenantId", "Codigo")
                        .IsUnique();

                    b.HasIndex("TenantId", "SubcategoriaId");

                    // The trailing Activo column lets a query for a tenant's active products
                    // within one category be answered from this index.
                    b.HasIndex("TenantId", "CategoriaId", "Activo");

                    b.ToTable("ProductosVenta");
                });

            // Mirrors the table created in Up column for column, including the 64-character name
            // and the three-column unique index.
            modelBuilder.Entity("Evdero.Inventario.Domain.SubcategoriaProducto", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CategoriaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Nombre")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<int>("Orden")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "CategoriaId", "Nombre")
                        .IsUnique();

                    b.ToTable("SubcategoriasProducto");
                });

            modelBuilder.Entity("Evdero.Inventario.Domain.ComponenteCombo", b =>
                {
                    // Each component's ComboId must point to an existing ProductoVenta, and
                    // deleting that product cascades to delete its combo components.
                    // ProductoComponenteId has no relationship declared, so no rule here removes
                    // rows that reference a product through that column.
                    b.HasOne("Evdero.Inventario.Domain.ProductoVenta", null)
                        .WithMany("ComponentesCombo")
                        .HasForeignKey("ComboId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Inventario.Domain.ProductoVenta", b =>
                {
                    // Exposes the components as the ComponentesCombo collection on ProductoVenta;
                    // it is the same relationship configured just above, seen from the product
                    // side.
                    b.Navigation("ComponentesCombo");
                });
#pragma warning restore 612, 618
        }
    }
}
