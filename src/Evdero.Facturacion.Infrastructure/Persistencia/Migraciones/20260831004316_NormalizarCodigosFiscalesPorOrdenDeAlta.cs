#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <summary>
    /// Renumera los códigos de sucursal y terminal existentes para
    /// que el orden lexicográfico de las claves numéricas coincida con el
    /// orden de alta (cuando el código cruza un límite de potencia de diez,
    /// por ejemplo '002','099','100','101', el segundo entraba después del
    /// tercero y se rechazaba por duplicado).
    ///
    /// No depende de las columnas `CreadoEn`/`CreadaEn` (que siguen sin
    /// persistirse): se apoya en el orden de los Id, que
    /// crecen con cada alta y, dentro de cada tabla, ordenan las filas
    /// por fecha de alta en la práctica.
    ///
    /// Reasigna de forma incondicional (no sólo cuando el ancho cambia): el
    /// código estrechado al borrar queda libre y un alta posterior lo
    /// reutiliza, de modo que la regla "el código sigue al alta" ya no se
    /// cumpliría si sólo se tocan las filas que exceden el ancho nuevo.
    /// </summary>
    public partial class NormalizarCodigosFiscalesPorOrdenDeAlta : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Calcula el número de alta (1..N) por fila dentro de su tenant,
            // y los zero-padea al ancho nuevo. Se materializa en una tabla
            // temporal para que el orden no se pierda al ejecutar los
            // UPDATE posteriores sobre la misma tabla principal.
            migrationBuilder.Sql(@"
CREATE TEMP TABLE _codigos_sucursal AS
SELECT p.Id AS Id,
       printf('%03d', (SELECT COUNT(*)
                       FROM PuntosEmisionFiscal p2
                       WHERE p2.TenantId = p.TenantId AND p2.Id <= p.Id)) AS Codigo
FROM PuntosEmisionFiscal p;");

            // Terminal codes are ranked per point of issue, not per tenant, and padded to five
            // digits, the width of CodigoTerminal. As with the sucursales, counting rows with an
            // Id less than or equal gives a 1-based rank in Id order. For example, three terminals
            // get '00001', '00002' and '00003'.
            migrationBuilder.Sql(@"
CREATE TEMP TABLE _codigos_terminal AS
SELECT t.Id AS Id,
       printf('%05d', (SELECT COUNT(*)
                       FROM TerminalesFiscales t2
                       WHERE t2.PuntoEmisionFiscalId = t.PuntoEmisionFiscalId
                         AND t2.Id <= t.Id)) AS Codigo
FROM TerminalesFiscales t;");

            // Rows that already hold their code are left untouched. CodigoSucursal has no unique
            // index, so codes that collide partway through the update do not fail.
            migrationBuilder.Sql(@"
UPDATE PuntosEmisionFiscal
SET CodigoSucursal = (SELECT Codigo FROM _codigos_sucursal c WHERE c.Id = PuntosEmisionFiscal.Id)
WHERE CodigoSucursal <> (SELECT Codigo FROM _codigos_sucursal c WHERE c.Id = PuntosEmisionFiscal.Id);");

            migrationBuilder.Sql(@"
UPDATE TerminalesFiscales
SET CodigoTerminal = (SELECT Codigo FROM _codigos_terminal c WHERE c.Id = TerminalesFiscales.Id)
WHERE CodigoTerminal <> (SELECT Codigo FROM _codigos_terminal c WHERE c.Id = TerminalesFiscales.Id);");

            // Temp tables live for the connection; dropping them prevents a "table exists" error
            // if these statements run again on it.
            migrationBuilder.Sql("DROP TABLE _codigos_sucursal;");
            migrationBuilder.Sql("DROP TABLE _codigos_terminal;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Irreversible sin conservar un snapshot del mapeo viejo:
            // revertirlo dejaría códigos que vuelven a cruzar el límite de
            // potencia de diez y, al borrar, reutilizarían un código ya
            // emitido en una clave de Hacienda anterior.
        }
    }
}
