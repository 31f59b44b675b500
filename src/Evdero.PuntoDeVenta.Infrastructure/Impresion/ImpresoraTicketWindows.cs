namespace Evdero.PuntoDeVenta.Infrastructure.Impresion;

using System.Runtime.InteropServices;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel;

/// <summary>
/// Impresora térmica registrada en Windows (driver genérico/fabricante que expone
/// la cola Spooler). El sistema operativo envía los bytes RAW al driver — el driver
/// los traduce a ESC/POS si el modo "raw" está activo (default del driver térmico
/// genérico "Generic / Text Only" o equivalente de Epson/Star/Citizen).
/// Se invoca vía P/Invoke a <c>winspool.drv</c> (Windows API nativa).
/// </summary>
public sealed class ImpresoraTicketWindows : IImpresoraTicket
{
    private readonly string _nombreImpresora;

    /// <summary>
    /// Construye el adaptador.
    /// </summary>
    /// <param name="nombreImpresora">
    /// Nombre exacto tal como aparece en "Dispositivos e impresoras" de Windows.
    /// </param>
    public ImpresoraTicketWindows(string nombreImpresora)
    {
        _nombreImpresora = nombreImpresora;
    }

    /// <summary>
    /// Field order and Unicode strings must match the native DOC_INFO_1 layout. Reordering the
    /// fields breaks StartDocPrinter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct DocInfo1
    {
        public string DocName;
        public string? OutputFile;
        public string DataType;
    }

    [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool OpenPrinter(string printerName, out nint printerHandle, nint defaults);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool ClosePrinter(nint printerHandle);

    [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern int StartDocPrinter(nint printerHandle, int level, ref DocInfo1 docInfo);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool EndDocPrinter(nint printerHandle);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool StartPagePrinter(nint printerHandle);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool EndPagePrinter(nint printerHandle);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool WritePrinter(nint printerHandle, nint bytes, int count, out int bytesWritten);

    /// <inheritdoc />
    public Task<Result> ImprimirAsync(byte[] comandos, CancellationToken ct)
    {
        // Both start at zero so the finally block releases only what was actually acquired.
        var handle = nint.Zero;
        var bufferBytes = nint.Zero;

        try
        {
            if (!OpenPrinter(_nombreImpresora, out handle, nint.Zero))
            {
                return Task.FromResult(Result.Fallido(
                    "POS.IMPRESORA_SIN_CONEXION",
                    $"No se pudo abrir la impresora de Windows \"{_nombreImpresora}\" - ¿el nombre coincide exacto con el registrado en Windows?"));
            }

            // OutputFile stays null so the job goes to the printer and not to a file. RAW makes
            // the spooler pass the bytes through unchanged.
            var docInfo = new DocInfo1
            {
                DocName = "Tiquete EVDERO",
                DataType = "RAW",
            };

            // StartDocPrinter returns a job id, and 0 means failure. The || skips StartPagePrinter
            // when the document did not start.
            if (StartDocPrinter(handle, level: 1, ref docInfo) == 0 || !StartPagePrinter(handle))
            {
                return Task.FromResult(Result.Fallido(
                    "POS.IMPRESORA_SIN_CONEXION",
                    $"No se pudo iniciar el trabajo de impresión en \"{_nombreImpresora}\"."));
            }

            // WritePrinter takes an unmanaged pointer, so the array is copied into CoTaskMem,
            // which is freed in finally.
            bufferBytes = Marshal.AllocCoTaskMem(comandos.Length);
            Marshal.Copy(comandos, 0, bufferBytes, comandos.Length);

            var exito = WritePrinter(handle, bufferBytes, comandos.Length, out var escritos);

            // Page and document are ended whether or not the write succeeded, so the job is handed
            // to the spooler either way.
            EndPagePrinter(handle);
            EndDocPrinter(handle);

            // Success needs both a true return and every byte accepted. For example, 120 of 128
            // bytes written counts as failure.
            return exito && escritos == comandos.Length
                ? Task.FromResult(Result.Exitoso())
                : Task.FromResult(Result.Fallido(
                    "POS.IMPRESORA_SIN_CONEXION",
                    $"No se pudieron escribir todos los bytes a \"{_nombreImpresora}\"."));
        }
        finally
        {
            if (bufferBytes != nint.Zero)
            {
                Marshal.FreeCoTaskMem(bufferBytes);
            }

            if (handle != nint.Zero)
            {
                // The ClosePrinter result is discarded. A cleanup failure does not change the
                // Result already chosen.
                _ = ClosePrinter(handle);
            }
        }
    }
}
