/*
 * Adds three columns to the ProductosVenta table and can remove them again. Up runs when the
 * database moves forward to this migration and Down when it is rolled back past it, so the two
 * must mirror each other: each column Up adds, Down drops. BuildTargetModel describes every
 * entity, key, index and relationship as they stand once Up has run, and EF Core takes it as this
 * migration's target model. Column types are given as INTEGER, TEXT and BLOB storage classes
 * throughout.
 */
using System;
using Evdero.Inventario.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Inventario.Infrastructure.Persistencia.Migraciones;

/// <inheritdoc />
[DbContext(typeof(InventarioDbContext))]
[Migration("20260727090412_AddClasificacionCocinaToProductoVenta")]
public partial class AddClasificacionCocinaToProductoVenta : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is NOT NULL, so rows already in the table need a value; with defaultValue
        // true, every existing product starts with this flag set. Bools are stored as INTEGER 0 or
        // 1.
        migrationBuilder.AddColumn<bool>(
            name: "AplicaEnvioACocina",
            table: "ProductosVenta",
            type: "INTEGER",
            nullable: false,
            defaultValue: true);

        // Defaults to false, so no existing product carries this flag after the upgrade until it
        // is set explicitly.
        migrationBuilder.AddColumn<bool>(
            name: "EsEntradaPorDefecto",
            table: "ProductosVenta",
            type: "INTEGER",
            nullable: false,
            defaultValue: false);

        // Nullable with no default, so existing rows get NULL and read back as a TimeSpan? without
        // a value; set values are stored as TEXT.
        migrationBuilder.AddColumn<TimeSpan>(
            name: "TiempoPreparacion",
            table: "ProductosVenta",
            type: "TEXT",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping discards any values saved in the column; running Up again refills every row
        // with the default true, not with the earlier values.
        migrationBuilder.DropColumn(
            name: "AplicaEnvioACocina",
            table: "ProductosVenta");

        // As above, values are lost on rollback, and re-applying Up resets every row to false.
        migrationBuilder.DropColumn(
            name: "EsEntradaPorDefecto",
            table: "ProductosVenta");

        // Stored preparation times are lost; re-applying Up leaves this column NULL in every row.
        migrationBuilder.DropColumn(
            name: "TiempoPreparacion",
            table: "ProductosVenta");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // Metadata on the model only; it does not change the schema.
        modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

        // Entities are referenced by type-name strings rather than CLR types, so this model
        // description stands apart from the domain classes. A category Nombre is required and
        // holds at most 64 characters.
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

                // The same category name may exist in two tenants but not twice in one; inserting
                // a duplicate (TenantId, Nombre) pair fails on the unique index.
                b.HasIndex("TenantId", "Nombre")
                    .IsUnique();

                // The null schema means the table is created without a schema qualifier.
                b.ToTable("CategoriasProducto", (string)null);
            });

        // ComboId is the owning combo product, and ProductoComponenteId is the product included in
        // it; both are required.
        modelBuilder.Entity("Evdero.Inventario.Domain.ComponenteCombo", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<byte[]>("ComboId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<bool>("EsObligatorio")
                    .HasColumnType("INTEGER");

                // Optional, at most 64 characters; NULL is allowed.
                b.Property<string>("GrupoSeleccion")
                    .HasMaxLength(64)
                    .HasColumnType("TEXT");

                // Held as a string with no length limit, and optional, unlike PrecioBase on
                // ProductoVenta.
                b.Property<string>("PrecioAdicional")
                    .HasColumnType("TEXT");

                b.Property<byte[]>("ProductoComponenteId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.HasKey("Id");

                // A component product can appear only once in a given combo; adding it a second
                // time to the same ComboId is rejected.
                b.HasIndex("ComboId", "ProductoComponenteId")
                    .IsUnique();

                b.ToTable("ComponentesCombo", (string)null);
            });

        modelBuilder.Entity("Evdero.Inventario.Domain.ImpuestoAdicionalProducto", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<int>("Codigo")
                    .HasColumnType("INTEGER");

                b.Property<byte[]>("ProductoVentaId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<int>("TipoCalculo")
                    .HasColumnType("INTEGER");

                // Decimals are stored as TEXT; the (18, 4) precision allows 14 integer digits and
                // 4 decimals, e.g. 13.5 is held with scale 4.
                b.Property<decimal>("Valor")
                    .HasPrecision(18, 4)
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // Each product has at most one additional tax per Codigo.
                b.HasIndex("ProductoVentaId", "Codigo")
                    .IsUnique();

                b.ToTable("ImpuestosAdicionalesProducto", (string)null);
            });

        // AplicaEnvioACocina, EsEntradaPorDefecto and TiempoPreparacion below are the columns
        // added in Up.
        modelBuilder.Entity("Evdero.Inventario.Domain.ProductoVenta", b =>
            {
                b.Property<byte[]>("Id")
                    .HasColumnType("BLOB");

                b.Property<bool>("Activo")
                    .HasColumnType("INTEGER");

                b.Property<long>("ActualizadoEn")
                    .HasColumnType("INTEGER");

                b.Property<bool>("AplicaEnvioACocina")
                    .HasColumnType("INTEGER");

                b.Property<bool>("AplicaServicio10")
                    .HasColumnType("INTEGER");

                // CategoriaId and SubcategoriaId are optional and have no relationship configured
                // in this model, so the indexes further down are the only structures over them.
                b.Property<byte[]>("CategoriaId")
                    .HasColumnType("BLOB");

                b.Property<string>("Codigo")
                    .IsRequired()
                    .HasMaxLength(32)
                    .HasColumnType("TEXT");

                // Required and capped at 13 characters.
                b.Property<string>("CodigoCabys")
                    .IsRequired()
                    .HasMaxLength(13)
                    .HasColumnType("TEXT");

                b.Property<int>("CodigoTarifaIva")
                    .HasColumnType("INTEGER");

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

                b.Property<bool>("EsEntradaPorDefecto")
                    .HasColumnType("INTEGER");

                b.Property<string>("ImagenPath")
                    .HasMaxLength(512)
                    .HasColumnType("TEXT");

                // Precision (5, 2) allows values up to 999.99, e.g. a rate of 13 is held as 13.00.
                b.Property<decimal>("MargenGanancia")
                    .HasPrecision(5, 2)
                    .HasColumnType("TEXT");

                b.Property<string>("Nombre")
                    .IsRequired()
                    .HasMaxLength(128)
                    .HasColumnType("TEXT");

                // Required string with no maximum length.
                b.Property<string>("PrecioBase")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<byte[]>("SubcategoriaId")
                    .HasColumnType("BLOB");

                b.Property<decimal>("TasaIva")
                    .HasPrecision(5, 2)
                    .HasColumnType("TEXT");

                b.Property<byte[]>("TenantId")
                    .IsRequired()
                    .HasColumnType("BLOB");

                b.Property<TimeSpan?>("TiempoPreparacion")
                    .HasColumnType("TEXT");

                b.Property<int>("TipoImpuesto")
                    .HasColumnType("INTEGER");

                b.Property<string>("UnidadMedidaFiscal")
                    .IsRequired()
                    .HasMaxLength(16)
                    .HasColumnType("TEXT");

                b.Property<int>("UnidadVenta")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // Product codes are unique per tenant; two tenants may reuse a code.
                b.HasIndex("TenantId", "Codigo")
                    .IsUnique();

                // Not unique; TenantId leads, so lookups must filter by tenant to seek on it.
                b.HasIndex("TenantId", "SubcategoriaId");

                // Covers listing a tenant's products by category and Activo flag; the column order
                // means a filter on CategoriaId alone cannot seek on this index.
                b.HasIndex("TenantId", "CategoriaId", "Activo");

                b.ToTable("ProductosVenta", (string)null);
            });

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

                // Subcategory names are unique within a tenant and category, so the same name may
                // repeat under different categories.
                b.HasIndex("TenantId", "CategoriaId", "Nombre")
                    .IsUnique();

                b.ToTable("SubcategoriasProducto", (string)null);
            });

        // Relationships are configured in a second pass, once every entity above has been
        // declared.
        modelBuilder.Entity("Evdero.Inventario.Domain.ComponenteCombo", b =>
            {
                // Deleting a ProductoVenta cascades to the rows whose ComboId points to it.
                // ProductoComponenteId has no relationship, so rows that use the deleted product
                // as a component are not removed.
                b.HasOne("Evdero.Inventario.Domain.ProductoVenta", null)
                    .WithMany("ComponentesCombo")
                    .HasForeignKey("ComboId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("Evdero.Inventario.Domain.ImpuestoAdicionalProducto", b =>
            {
                // Additional taxes belong to their product and are deleted with it.
                b.HasOne("Evdero.Inventario.Domain.ProductoVenta", null)
                    .WithMany("ImpuestosAdicionales")
                    .HasForeignKey("ProductoVentaId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // These names bind to the two collection navigations on ProductoVenta that the
        // relationships above declare with WithMany.
        modelBuilder.Entity("Evdero.Inventario.Domain.ProductoVenta", b =>
            {
                b.Navigation("ComponentesCombo");

                b.Navigation("ImpuestosAdicionales");
            });
#pragma warning restore 612, 618
    }
}
