namespace Evdero.Notificaciones.Application.Puertos;

/// <summary>
/// Forma en que un adjunto acompaña al mensaje de correo.
/// </summary>
public enum DisposicionAdjunto
{
    Adjunto = 0,
    Inline = 1,
}
