/*
 * Fills an Avalonia Styles collection with the look of Button. It registers one lazily built
 * resource keyed by the Button type. It then adds styles for the icon, secondary, success,
 * destructive and ghost classes, plus styles that apply only inside a Window carrying one of three
 * theme classes. Colours, sizes, shadows and durations are mostly bound by key through
 * DynamicResource, so they follow resource changes at runtime. Hover and pressed states go through
 * BackgroundStyle, which targets the Border named PART_Fondo inside the button's template.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class CompiledStyles
    {
        public static void PopulateButton(IServiceProvider serviceProvider, Styles styles)
        {
            // The entry's key is the Button type itself. Its value is produced by Build_1 only
            // when something first looks it up, not when this line runs.
            styles.Resources.AddDeferred(typeof(Button), XamlClosure_1.Build_1);

            // Icon buttons drop all padding and take their width from a size resource, so their
            // width follows that resource rather than their content.
            styles.Add(new Style(x => x.OfType<Button>().Class("icon"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, DynamicResource("Brush.SurfaceVariant")),
                    new Setter(TemplatedControl.ForegroundProperty, DynamicResource("Brush.Primary")),
                    new Setter(TemplatedControl.PaddingProperty, new Thickness(0, 0, 0, 0)),
                    new Setter(Layoutable.WidthProperty, DynamicResource("Size.AlturaBoton")),
                }
            });
            // Hover and pressed colours are set on the template's PART_Fondo border, not on
            // Button.Background. The base setters above stay in force, and these states only
            // repaint the inner border.
            styles.Add(BackgroundStyle("icon", ":pointerover", "Brush.SurfaceHover"));
            styles.Add(BackgroundStyle("icon", ":pressed", "Brush.SurfacePressed"));

            styles.Add(new Style(x => x.OfType<Button>().Class("secondary"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, DynamicResource("Brush.Secondary")),
                    new Setter(TemplatedControl.ForegroundProperty, DynamicResource("Brush.OnSecondary")),
                }
            });
            styles.Add(BackgroundStyle("secondary", ":pointerover", "Brush.SecondaryHover"));
            styles.Add(BackgroundStyle("secondary", ":pressed", "Brush.SecondaryPressed"));

            styles.Add(new Style(x => x.OfType<Button>().Class("success"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, DynamicResource("Brush.Success")),
                    new Setter(TemplatedControl.ForegroundProperty, DynamicResource("Brush.OnSuccess")),
                }
            });
            styles.Add(BackgroundStyle("success", ":pointerover", "Brush.SuccessHover"));
            styles.Add(BackgroundStyle("success", ":pressed", "Brush.SuccessPressed"));

            styles.Add(new Style(x => x.OfType<Button>().Class("destructive"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, DynamicResource("Brush.Destructive")),
                    new Setter(TemplatedControl.ForegroundProperty, DynamicResource("Brush.OnError")),
                }
            });
            styles.Add(BackgroundStyle("destructive", ":pointerover", "Brush.ErrorHover"));
            styles.Add(BackgroundStyle("destructive", ":pressed", "Brush.ErrorPressed"));

            // Ghost is the only variant whose base background is a literal transparent brush
            // rather than a resource, so theme resources cannot change it.
            styles.Add(new Style(x => x.OfType<Button>().Class("ghost"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Transparent)),
                    new Setter(TemplatedControl.ForegroundProperty, DynamicResource("Brush.Primary")),
                }
            });
            styles.Add(BackgroundStyle("ghost", ":pointerover", "Brush.SurfaceHover"));
            styles.Add(BackgroundStyle("ghost", ":pressed", "Brush.SurfacePressed"));

            // Matches only buttons that are descendants of a Window with this class. Template()
            // crosses into each button's control template to reach PART_Fondo.
            styles.Add(new Style(x => x.OfType<Window>().Class("tema-retro-ui").Descendant().OfType<Button>().Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BorderThicknessProperty, DynamicResource("Border.BevelWidth")),
                    new Setter(Border.BorderBrushProperty, DynamicResource("Brush.BevelLuz")),
                }
            });
            // Only the border brush changes on press. The bevel width from the previous style
            // still applies, so the light edge is replaced by the shadow brush.
            styles.Add(new Style(x => x.OfType<Window>().Class("tema-retro-ui").Descendant().OfType<Button>().Class(":pressed").Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BorderBrushProperty, DynamicResource("Brush.BevelSombra")),
                }
            });

            styles.Add(new Style(x => x.OfType<Window>().Class("tema-brutalista").Descendant().OfType<Button>().Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BoxShadowProperty, DynamicResource("Shadow.Definition")),
                }
            });
            // Built once per PopulateButton call, with X and Y bound to the shadow offset
            // resources, and then used as the setter value below.
            var pressedOffset = new TranslateTransform();
            pressedOffset.Bind(TranslateTransform.XProperty, DynamicResource("Shadow.OffsetX"));
            pressedOffset.Bind(TranslateTransform.YProperty, DynamicResource("Shadow.OffsetY"));
            // On press the shadow is removed and the border is shifted by the shadow offset. For
            // example, an offset of 4,4 moves it to where the shadow was drawn.
            styles.Add(new Style(x => x.OfType<Window>().Class("tema-brutalista").Descendant().OfType<Button>().Class(":pressed").Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BoxShadowProperty, BoxShadows.Parse("none")),
                    new Setter(Visual.RenderTransformProperty, pressedOffset),
                }
            });

            // Animates changes to BoxShadow on PART_Fondo over the time held in the Duration.Fast
            // resource.
            var shadowTransition = new BoxShadowsTransition { Property = Border.BoxShadowProperty };
            shadowTransition.Bind(TransitionBase.DurationProperty, DynamicResource("Duration.Fast"));
            styles.Add(new Style(x => x.OfType<Window>().Class("tema-retro-y2k").Descendant().OfType<Button>().Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BoxShadowProperty, DynamicResource("Shadow.Definition")),
                    new Setter(Animatable.TransitionsProperty, new Transitions { shadowTransition }),
                }
            });
            // Swaps to the chrome shadow on press. Because the transition above is set on the same
            // border, the change between the two shadows is animated instead of instant.
            styles.Add(new Style(x => x.OfType<Window>().Class("tema-retro-y2k").Descendant().OfType<Button>().Class(":pressed").Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BoxShadowProperty, DynamicResource("Shadow.Chrome")),
                }
            });
        }

        /// <summary>
        /// Builds a state style for one variant class. For example, ("ghost", ":pointerover",
        /// "Brush.SurfaceHover") matches a ghost button under the pointer and sets the background
        /// of its template's PART_Fondo border to that brush.
        /// </summary>
        private static Style BackgroundStyle(string variant, string state, string brushKey)
        {
            return new Style(x => x.OfType<Button>().Class(variant).Class(state).Template().OfType<Border>().Name("PART_Fondo"))
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty, DynamicResource(brushKey)),
                }
            };
        }

        /// <summary>
        /// Each call returns a new extension holding only the key. The value is looked up from
        /// wherever the setter is applied.
        /// </summary>
        private static DynamicResourceExtension DynamicResource(string key)
        {
            return new DynamicResourceExtension(key);
        }
    }
}
