/*
 * Builds, on each read of ErrorTemplate, a template for an overlay. A half-transparent black
 * BoxView covers the grid, and a centered Frame stacks two ContentPresenters above it. The
 * presenters take their content from AnimationContent and BusyContent on the templated control,
 * through TemplateBinding.
 */
using Microsoft.AppCenter.Analytics;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsPhoneView : ContentView
    {
        /// <summary>
        /// Every get creates a new DataTemplate, so two reads return different instances.
        /// </summary>
        public DataTemplate ErrorTemplate
        {
            get => new DataTemplate(() =>
            {
                var animationPresenter = new ContentPresenter();
                // The animation presenter is added first, so it sits above the busy content in the
                // stack.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

                var busyPresenter = new ContentPresenter { HorizontalOptions = LayoutOptions.Center };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

                // Both children share the grid's single cell; the BoxView is added first, so the
                // Frame draws over it at 0.5 opacity of black behind.
                var root = new Grid
                {
                    Children = {
                                            new BoxView{ BackgroundColor = Color.Black, Opacity = .5, },
                                            new Frame
                                                {
                                                        HorizontalOptions = LayoutOptions.Center,
                                                        VerticalOptions = LayoutOptions.Center,
                                                        Content = new StackLayout
                                                        {
                                                                Children = {
                                                                        animationPresenter,
                                                                        busyPresenter
                                                                }
                                                        }
                                                }
                                    }
                };

                return root;
            });
        }
    }
}
