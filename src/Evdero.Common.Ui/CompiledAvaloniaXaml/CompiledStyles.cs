/*
 * Builds the Button ControlTheme in code. Setters point background, foreground, corner radius,
 * padding and height at resources looked up by key. The template is a Border named PART_Fondo,
 * whose background, corner radius and padding are template-bound to the button, holding a centered
 * ContentPresenter. Two nested styles reach into that template by the name PART_Fondo and swap the
 * Border background on pointer-over and press. The AddDeferred extension lets this kind of factory
 * be registered through an IResourceDictionary reference.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml;

/// <summary>
/// Mitad que falta de los estilos de <c>Controls/Button.axaml</c> (el .axaml no está en las fuentes; su salida
/// compilada está en <c>obj/Debug/net10.0/Controls/Button.paml.cs</c>): el <see cref="ControlTheme"/> del botón,
/// cuya plantilla es un <see cref="Border"/> <c>PART_Fondo</c> con el contenido, primario por defecto.
/// </summary>
public partial class CompiledStyles
{
    private static class XamlClosure_1
    {
        /// <summary>
        /// The signature matches Func&lt;IServiceProvider?, object?&gt;, so this can be passed as
        /// an AddDeferred factory; serviceProvider is not read, and every call creates a new theme.
        /// </summary>
        public static object? Build_1(IServiceProvider? serviceProvider) => new ControlTheme(typeof(Button))
        {
            Setters =
            {
                new Setter(TemplatedControl.BackgroundProperty, DynamicResource("Brush.Primary")),
                new Setter(TemplatedControl.ForegroundProperty, DynamicResource("Brush.OnPrimary")),
                new Setter(TemplatedControl.CornerRadiusProperty, DynamicResource("Radius.Medium")),
                new Setter(TemplatedControl.PaddingProperty, DynamicResource("Spacing.PaddingBoton")),
                new Setter(Layoutable.HeightProperty, DynamicResource("Size.AlturaBoton")),
                new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<Button>((_, _) => new Border
                {
                    Name = "PART_Fondo",
                    [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                    [!Border.CornerRadiusProperty] = new TemplateBinding(TemplatedControl.CornerRadiusProperty),
                    [!Decorator.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                    Child = new ContentPresenter
                    {
                        Name = "PART_ContentPresenter",
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                    },
                })),
            },
            Children =
            {
                FondoDeEstado(":pointerover", "Brush.PrimaryHover"),
                FondoDeEstado(":pressed", "Brush.PrimaryPressed"),
            },
        };

        /// <summary>
        /// The state string carries its leading colon, so Class matches a pseudo-class. The setter
        /// targets the templated Border named PART_Fondo rather than the Button, so renaming the
        /// Border in the template stops both states from applying, and the button's own Background
        /// is left unchanged.
        /// </summary>
        private static Style FondoDeEstado(string estado, string clave) =>
            new(x => x.Nesting().Class(estado).Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters = { new Setter(Border.BackgroundProperty, DynamicResource(clave)) },
            };
    }
}

/// <summary><c>AddDeferred</c> existe solo en el <see cref="ResourceDictionary"/> concreto, que es lo que guarda <c>Styles.Resources</c>.</summary>
internal static class ExtensionesDiccionarioRecursos
{
    /// <summary>
    /// The cast throws InvalidCastException if the dictionary is any other IResourceDictionary
    /// implementation.
    /// </summary>
    public static void AddDeferred(this IResourceDictionary recursos, object clave, Func<IServiceProvider?, object?> fabrica)
        => ((ResourceDictionary)recursos).AddDeferred(clave, fabrica);
}
