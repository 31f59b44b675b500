/*
 * Hands out sequential document numbers per fiscal terminal and document type from a stored
 * counter that starts at 0, so the first call returns 1 and the last returns 9999999999.
 */
using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class ConsecutivoFiscal : EntidadBase
{
    /// <summary>
    /// Consecutivo de 10 dígitos: máximo 9999999999.
    /// </summary>
    public const long ConsecutivoMaximo = 9_999_999_999L;

    public Ulid TerminalFiscalId { get; private set; }
    public TipoDocumentoFiscal TipoDocumento { get; private set; }
    public long UltimoConsecutivoUsado { get; private set; }

    /// <summary>
    /// Internal, so instances are created only from within this assembly.
    /// </summary>
    internal ConsecutivoFiscal(Ulid terminalFiscalId, TipoDocumentoFiscal tipoDocumento)
    {
        TerminalFiscalId = terminalFiscalId;
        TipoDocumento = tipoDocumento;
        UltimoConsecutivoUsado = 0;
    }

    // Usado por EF Core al materializar — la propiedad se rellena por reflexión.
    private ConsecutivoFiscal()
    {
    }

    public Result<long> ObtenerSiguienteConsecutivo()
    {
        // Once the maximum has been handed out, every later call fails and the counter stays at
        // the maximum.
        if (UltimoConsecutivoUsado >= ConsecutivoMaximo)
        {
            return Result.Fallido<long>("FACTURACION.CONSECUTIVO_AGOTADO", "Se agotó el consecutivo de 10 dígitos para este tipo de documento en esta terminal.");
        }

        UltimoConsecutivoUsado++;
        return Result.Exitoso(UltimoConsecutivoUsado);
    }
}
