namespace Evdero.Administracion.Application.Features.ConfigurarPermisosDelegables;

/// <summary>Permisos que un usuario puede delegar a otros.</summary>
public sealed record ConfigurarPermisosDelegablesCommand(Ulid UsuarioId, IReadOnlyCollection<Ulid> PermisoIds);
