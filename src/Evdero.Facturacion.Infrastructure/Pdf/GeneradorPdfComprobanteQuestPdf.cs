/*
 * Renders a fiscal receipt as PDF bytes from `DatosPdfComprobante` with QuestPDF's fluent layout
 * API. `Generar` builds a single page template and hands the header, the line-item table and the
 * footer to three static writers. The colour palette is passed to those writers as plain strings.
 * Small switch helpers turn document type, reference type and payment method enums into Spanish
 * labels, and `TextoUbicacion` builds address text. A static constructor sets the QuestPDF license
 * before any document is built.
 */
using System.Globalization;
using Evdero.Facturacion.Application.Features.VerHistorialFacturas;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace Evdero.Facturacion.Infrastructure.Pdf;

public sealed class GeneradorPdfComprobanteQuestPdf : IGeneradorPdfComprobante
{
    /// <summary>
    /// A static constructor runs once, before the type is first used, so the Community license is
    /// already set when `Generar` calls `Document.Create`.
    /// </summary>
    static GeneradorPdfComprobanteQuestPdf()
    {
        QuestPDF.Settings.License = LicenseType.Community;
    }

    /// <summary>
    /// The page header and footer are repeated on every page, while the Content area lets table
    /// rows flow onto extra pages as needed. The result is the complete PDF as a byte array.
    /// </summary>
    public byte[] Generar(DatosPdfComprobante datos)
    {
        var d = datos.Detalle;

        // Paleta estricta: Azul empresarial (primario) y Grises.
        var primario = Colors.Blue.Darken3;
        // QuestPDF colour constants are hex strings, which is why the writer methods take `string`
        // colour parameters.
        var textoGris = Colors.Grey.Darken2;
        var fondoClaro = Colors.Grey.Lighten5;
        var borde = Colors.Grey.Lighten3;

        return Document.Create(contenedor =>
        {
            contenedor.Page(pagina =>
            {
                pagina.Size(PageSizes.Letter);
                pagina.Margin(1, Unit.Centimetre);
                pagina.PageColor(Colors.White);
                pagina.DefaultTextStyle(x => x.FontFamily("Arial"));

                // --- ENCABEZADO ---
                pagina.Header().Column(col =>
                {
                    // `datos.Logo` may be null or empty; `EscribirEncabezado` then leaves the logo
                    // box blank.
                    EscribirEncabezado(col, d, datos.Logo, primario, textoGris);
                });

                // --- CONTENIDO ---
                pagina.Content().PaddingVertical(15).Column(col =>
                {
                    EscribirTabla(col, d, primario);
                });

                // --- PIE DE PAGINA & TOTALES ---
                pagina.Footer().Column(col =>
                {
                    // Because the totals box is written in the page footer, it appears on every
                    // page of a multi-page receipt, not only after the last table row.
                    EscribirPie(col, d, datos.TextoAutorizacionLegal, primario, textoGris, borde, fondoClaro);
                });
            });
        }).GeneratePdf();
    }

    /// <summary>
    /// Lays out two blocks: an issuer/logo row split 6:4, then a bordered grey box with the
    /// receiver on the left and the document summary (type, consecutive number, key, date,
    /// payments, reference) on the right.
    /// </summary>
    private static void EscribirEncabezado(
        ColumnDescriptor col, DetalleComprobanteDto d, byte[]? logo,
        string primario, string textoGris)
    {
        col.Item().Row(row =>
        {
            // Columna 1: Emisor
            row.RelativeItem(6).Column(c =>
            {
                c.Item().Text(d.EmisorNombreLegal).FontSize(20).Bold().FontColor(primario);
                // Optional issuer fields are skipped when null or whitespace, so no label appears
                // with an empty value.
                if (!string.IsNullOrWhiteSpace(d.EmisorNombreComercial))
                    c.Item().Text(d.EmisorNombreComercial).FontSize(10).FontColor(textoGris);

                c.Item().PaddingTop(5).Text(t =>
                {
                    t.Span("Cédula: ").FontSize(8).Bold().FontColor(Colors.Grey.Darken3);
                    t.Span(d.EmisorIdentificacion.Numero).FontSize(9);
                });
                c.Item().Text(t =>
                {
                    t.Span("Cód. Actividad: ").FontSize(8).Bold().FontColor(Colors.Grey.Darken3);
                    t.Span(d.EmisorCodigoActividadEconomica).FontSize(9);
                });
                if (!string.IsNullOrWhiteSpace(d.EmisorTelefono))
                {
                    c.Item().Text(t =>
                    {
                        t.Span("Teléfono: ").FontSize(8).Bold().FontColor(Colors.Grey.Darken3);
                        t.Span(d.EmisorTelefono).FontSize(9);
                    });
                }

                // `TextoUbicacion` can return an empty string, which still adds an empty item
                // here.
                c.Item().Text(TextoUbicacion(d.EmisorUbicacion)).FontSize(8).FontColor(textoGris);
            });

            // Columna 2: Logo
            row.RelativeItem(4).AlignRight().Height(75).Column(c =>
            {
                // The logo column has a fixed 75-point height, so the header keeps the same height
                // with or without a logo. `FitArea` scales the image to fit that box.
                if (logo != null && logo.Length > 0)
                    c.Item().Background(Colors.White).Image(logo).FitArea();
            });
        });

        // Empty item used as a 15-point spacer between the issuer row and the receiver box.
        col.Item().Height(15);

        // Receptor y Resumen Documento
        col.Item().Border(1).BorderColor(Colors.Grey.Lighten3).Background(Colors.Grey.Lighten5).Padding(12).Row(row =>
        {
            row.RelativeItem(6).Column(c =>
            {
                c.Item().Text("CLIENTE / RECEPTOR").FontSize(7).Bold().FontColor(Colors.Grey.Darken1);
                // `ReceptorNombre` is dereferenced with no null check, unlike the other receiver
                // fields.
                c.Item().Text(d.ReceptorNombre.ToUpperInvariant()).FontSize(10).Bold();
                c.Item().Height(5);

                // The `is { } x` pattern binds only non-null values, so receivers with no
                // identification or location get no such line.
                if (d.ReceptorIdentificacion is { } identificacion)
                    c.Item().Text(t =>
                    {
                        t.Span("Cédula: ").FontSize(8).Bold();
                        t.Span(identificacion.Numero).FontSize(9);
                    });

                if (!string.IsNullOrWhiteSpace(d.ReceptorCorreo))
                    c.Item().Text(t =>
                    {
                        t.Span("Correo: ").FontSize(8).Bold();
                        t.Span(d.ReceptorCorreo).FontSize(9);
                    });

                if (!string.IsNullOrWhiteSpace(d.ReceptorTelefono))
                    c.Item().Text(t =>
                    {
                        t.Span("Teléfono: ").FontSize(8).Bold();
                        t.Span(d.ReceptorTelefono).FontSize(9);
                    });

                if (d.ReceptorUbicacion is { } ubicacionReceptor)
                    c.Item().Text(t =>
                    {
                        t.Span("Dirección: ").FontSize(8).Bold();
                        t.Span(TextoUbicacion(ubicacionReceptor)).FontSize(9);
                    });
            });

            row.RelativeItem(4).AlignRight().Column(c =>
            {
                c.Item().Text(TituloParaTipo(d.TipoComprobante)).FontSize(9).Bold().FontColor(primario).AlignRight();
                c.Item().Text(d.NumeroConsecutivo).FontSize(10).Bold().FontColor(Colors.Red.Darken2).AlignRight();
                c.Item().PaddingTop(4).Text("Clave Numérica:").FontSize(6).FontColor(textoGris).AlignRight();
                c.Item().Text(d.ClaveNumerica).FontSize(6).AlignRight();

                c.Item().PaddingTop(8).Text(t =>
                {
                    t.Span("Fecha: ").FontSize(8).Bold();
                    // Converts the stored offset to the server's local time and formats it as
                    // day/month/year with 24-hour time, using invariant culture so the separators
                    // are fixed.
                    t.Span(d.CreadoEn.LocalDateTime.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture))
                        .FontSize(9);
                });

                // Medios de pago utilizados — solo se listan los que tienen monto.
                foreach (var pago in d.DesglosePago.Where(p => p.Monto.Monto > 0))
                    c.Item().PaddingTop(2).Text(t =>
                    {
                        t.Span(NombrePago(pago.Medio) + ": ").FontSize(8).Bold();
                        // Amounts use `CurrentCulture` with N2, so thousands and decimal
                        // separators depend on the thread culture at render time, unlike the date
                        // above.
                        t.Span("₡ " + pago.Monto.Monto.ToString("N2", CultureInfo.CurrentCulture)).FontSize(9);
                    });

                if (d.InformacionReferencia is { } referencia)
                    c.Item().PaddingTop(6).Text(TextoReferencia(referencia))
                        .FontSize(7).FontColor(textoGris).AlignRight();
            });
        });
    }

    /// <summary>
    /// Nine columns with mostly fixed widths; only the description column stretches. The header is
    /// one cell spanning all nine columns, containing a Row whose item widths repeat the column
    /// definitions. The labels line up only while the two width lists match.
    /// </summary>
    private static void EscribirTabla(ColumnDescriptor col, DetalleComprobanteDto d, string primario)
    {
        col.Item().Table(tabla =>
        {
            tabla.ColumnsDefinition(columns =>
            {
                columns.ConstantColumn(30); // Cant
                columns.RelativeColumn(3); // Desc
                columns.ConstantColumn(35); // % Desc
                columns.ConstantColumn(45); // Desc (monto)
                columns.ConstantColumn(50); // Subtotal
                columns.ConstantColumn(30); // % IVA
                columns.ConstantColumn(45); // IVA
                columns.ConstantColumn(45); // Servicio 10%
                columns.ConstantColumn(60); // Total Línea
            });

            tabla.Header(header =>
            {
                // QuestPDF repeats a table's Header section on each page the table spans.
                header.Cell().ColumnSpan(9).Background(primario).PaddingVertical(6).PaddingHorizontal(2).Row(row =>
                {
                    row.ConstantItem(30).AlignCenter().Text("CANT").Bold().FontSize(7).FontColor(Colors.White);
                    row.RelativeItem(3).Text("DESCRIPCIÓN").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(35).AlignRight().Text("% DESC").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(45).AlignRight().Text("DESC").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(50).AlignRight().Text("SUBTOTAL").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(30).AlignRight().Text("% IVA").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(45).AlignRight().Text("IVA").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(45).AlignRight().Text("SERV 10%").Bold().FontSize(7).FontColor(Colors.White);
                    row.ConstantItem(60).AlignRight().Text("TOTAL").Bold().FontSize(7).FontColor(Colors.White);
                });
            });

            // Each line adds exactly nine cells, in column order, and the table fills cells left
            // to right. Adding or removing a column therefore means changing the definition, the
            // header row and the cells here together.
            foreach (var l in d.Lineas)
            {
                // The derived percentage is discount ÷ `MontoTotal` × 100. For example,
                // `MontoTotal` 5000 with discount 500 gives 10, shown as "10%". If either amount
                // is zero or less, it is 0 and the cell shows "-".
                var montoDescuento = l.MontoDescuento.Monto;
                // El % del descuento se recupera a partir de los montos de la línea.
                var porcentajeDescuento = montoDescuento > 0 && l.MontoTotal.Monto > 0
                    ? montoDescuento / l.MontoTotal.Monto * 100
                    : 0m;

                // The "0.##" format drops trailing zeros: a quantity of 3 prints "3", and 2.5
                // prints "2.5" with the culture's decimal separator.
                EstiloCelda(tabla.Cell().AlignCenter())
                    .Text(l.Cantidad.ToString("0.##", CultureInfo.CurrentCulture)).FontSize(7);
                EstiloCelda(tabla.Cell()).Text(l.Detalle).FontSize(7);
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text(porcentajeDescuento > 0 ? porcentajeDescuento.ToString("0.##", CultureInfo.CurrentCulture) + "%" : "-")
                    .FontSize(7).FontColor(Colors.Grey.Darken1);
                // A discount that is zero or negative prints as 0.00 rather than a negative value.
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text((montoDescuento > 0 ? montoDescuento : 0m).ToString("N2", CultureInfo.CurrentCulture))
                    .FontSize(7).FontColor(Colors.Red.Darken1);
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text(l.SubTotal.Monto.ToString("N2", CultureInfo.CurrentCulture)).FontSize(7);
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text(l.TasaIva.ToString("0.##", CultureInfo.CurrentCulture) + "%")
                    .FontSize(7).FontColor(Colors.Grey.Darken1);
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text(l.MontoImpuestoIva.Monto.ToString("N2", CultureInfo.CurrentCulture)).FontSize(7);
                // A zero or negative service charge shows "-" instead of 0.00.
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text(l.MontoServicio10.Monto > 0 ? l.MontoServicio10.Monto.ToString("N2", CultureInfo.CurrentCulture) : "-")
                    .FontSize(7).FontColor(Colors.Grey.Darken1);
                // The line total shown includes the service charge: for example, `MontoTotalLinea`
                // 1130 plus service 100 prints 1,230.00 (with en-US separators).
                EstiloCelda(tabla.Cell().AlignRight())
                    .Text((l.MontoTotalLinea.Monto + l.MontoServicio10.Monto).ToString("N2", CultureInfo.CurrentCulture))
                    .FontSize(7).Bold();
            }
        });
    }

    /// <summary>
    /// Places the optional legal authorisation text on the left (6 parts) and the totals box on the
    /// right (4 parts), then centres a "Page X of Y" line beneath them.
    /// </summary>
    private static void EscribirPie(
        ColumnDescriptor col, DetalleComprobanteDto d, string? textoAutorizacionLegal,
        string primario, string textoGris, string borde, string fondoClaro)
    {
        col.Item().Row(row =>
        {
            row.RelativeItem(6).PaddingRight(20).Column(c =>
            {
                if (!string.IsNullOrWhiteSpace(textoAutorizacionLegal))
                    c.Item().AlignBottom().Text(textoAutorizacionLegal).FontSize(6).FontColor(textoGris);
            });

            row.RelativeItem(4).Background(fondoClaro).Border(1).BorderColor(borde).Padding(10).Column(totales =>
            {
                // These totals are read from the document fields, not summed from the table rows.
                // The discount and service rows are only added when their amounts are positive.
                Ln("SubTotal Neto:", d.TotalVentaNeta);
                if (d.TotalDescuentos > 0) Ln("Descuento:", d.TotalDescuentos, esResta: true);
                Ln("I.V.A.:", d.TotalImpuestoIva);
                if (d.MontoServicio10 > 0) Ln("Servicio 10%:", d.MontoServicio10);

                totales.Item().PaddingVertical(5).LineHorizontal(1).LineColor(Colors.Grey.Lighten2);
                Ln("TOTAL A PAGAR:", d.TotalComprobante, esGrande: true);

                // A local function, callable above its declaration, that captures `totales`,
                // `primario` and `textoGris`. `esResta` only turns the amount red: the value is
                // neither negated nor given a minus sign. `esGrande` enlarges the text for the
                // final total.
                void Ln(string etiqueta, decimal valor, bool esResta = false, bool esGrande = false)
                {
                    totales.Item().PaddingVertical(2).Row(r =>
                    {
                        r.RelativeItem().Text(etiqueta).AlignRight()
                            .FontSize(esGrande ? 9 : 8).SemiBold()
                            .FontColor(esGrande ? primario : textoGris);
                        r.RelativeItem().Text("₡ " + valor.ToString("N2", CultureInfo.CurrentCulture)).AlignRight()
                            .FontSize(esGrande ? 11 : 8).SemiBold()
                            .FontColor(esResta ? Colors.Red.Darken1 : Colors.Black);
                    });
                }
            });
        });

        // `CurrentPageNumber` and `TotalPages` are placeholders that QuestPDF fills in during
        // rendering.
        col.Item().PaddingTop(15).AlignCenter().Text(text =>
        {
            text.Span("Página ").FontSize(7).FontColor(Colors.Grey.Lighten1);
            text.CurrentPageNumber().FontSize(7).FontColor(Colors.Grey.Lighten1);
            text.Span(" de ").FontSize(7).FontColor(Colors.Grey.Lighten1);
            text.TotalPages().FontSize(7).FontColor(Colors.Grey.Lighten1);
        });
    }

    /// <summary>
    /// Trims `OtrasSenas` and `Barrio` and joins the non-blank ones, in that order, with ", ". With
    /// both present the result is "señas, barrio"; with only `Barrio` it is just the barrio; with
    /// neither it is an empty string.
    /// </summary>
    private static string TextoUbicacion(UbicacionFiscal u)
    {
        var partes = new[] { u.OtrasSenas?.Trim(), u.Barrio?.Trim() };
        return string.Join(", ", partes.Where(p => !string.IsNullOrWhiteSpace(p)));
    }

    /// <summary>
    /// Document types without a mapped title fall back to the enum name in upper case.
    /// </summary>
    private static string TituloParaTipo(TipoDocumentoFiscal tipo) => tipo switch
    {
        TipoDocumentoFiscal.Factura => "FACTURA ELECTRÓNICA",
        TipoDocumentoFiscal.Tiquete => "TIQUETE ELECTRÓNICO",
        TipoDocumentoFiscal.NotaCredito => "NOTA DE CRÉDITO ELECTRÓNICA",
        TipoDocumentoFiscal.NotaDebito => "NOTA DE DÉBITO ELECTRÓNICA",
        _ => tipo.ToString().ToUpperInvariant()
    };

    /// <summary>
    /// Leyenda de la Información de Referencia adjunta a una Nota de Crédito/Débito.
    /// El nombre legible del tipo de documento de referencia sale de <see cref="TipoDocumentoReferencia"/>,
    /// con el código fiscal como respaldo si no es un tipo conocido.
    /// </summary>
    internal static string TextoReferencia(InformacionReferencia referencia) =>
        $"Corrige: {NombreTipoReferencia(referencia.TipoDocIR)} clave {referencia.Numero} " +
        $"del {referencia.FechaEmisionIR.LocalDateTime:dd/MM/yyyy} - {referencia.Razon}";

    private static string NombreTipoReferencia(TipoDocumentoReferencia tipo) => tipo switch
    {
        TipoDocumentoReferencia.FacturaElectronica => "Factura Electrónica",
        TipoDocumentoReferencia.TiqueteElectronico => "Tiquete Electrónico",
        TipoDocumentoReferencia.NotaCreditoElectronica => "Nota de Crédito Electrónica",
        TipoDocumentoReferencia.NotaDebitoElectronica => "Nota de Débito Electrónica",
        _ => tipo.ACodigoFiscal()
    };

    /// <summary>
    /// Any payment method not listed here is shown as "Otros".
    /// </summary>
    private static string NombrePago(MedioPagoFacturacion medio) => medio switch
    {
        MedioPagoFacturacion.Efectivo => "Efectivo",
        MedioPagoFacturacion.Tarjeta => "Tarjeta",
        MedioPagoFacturacion.SinpeMovil => "SINPE Móvil",
        MedioPagoFacturacion.Cheque => "Cheque",
        MedioPagoFacturacion.TransferenciaDeposito => "Transferencia",
        MedioPagoFacturacion.RecaudadoTerceros => "Terceros",
        MedioPagoFacturacion.PlataformasDigitales => "Plataformas",
        _ => "Otros"
    };

    /// <summary>
    /// Shared style for body cells: a light bottom border plus padding. It returns the container so
    /// callers can chain alignment before it and `Text` after it.
    /// </summary>
    internal static IContainer EstiloCelda(IContainer c)
    {
        return c
            .BorderBottom(1)
            .BorderColor(Colors.Grey.Lighten4)
            .PaddingVertical(6)
            .PaddingHorizontal(2);
    }
}
