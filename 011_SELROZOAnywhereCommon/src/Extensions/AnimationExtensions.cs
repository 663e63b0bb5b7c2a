using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Extensions
{
    /// <summary>
    /// Replacing Animations within the app for easier modification.
    /// </summary>
    public static class AnimationExtensions
    {

        /// <summary>
        /// Slidings the in and out.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="animationName">Name of the animation.</param>
        /// <param name="state">The state.</param>
        /// <param name="width">The width.</param>
        /// <param name="easing">The easing.</param>
        /// <param name="finished">The finished.</param>
        public static void SlideInAndOut(this VisualElement element, string animationName, AnimationSlideState state, double width, Easing easing = null, Action<double, bool> finished = null)
        {
            // Only Open and Closed assign an animation.
            Animation animation = null;
            switch (state)
            {
                case AnimationSlideState.Open:
                    // Opening grows WidthRequest from 0 to width, and closing shrinks it back to
                    // 0.
                    animation = new Animation(d => { element.WidthRequest = d; }, 0, width, easing);
                    break;
                case AnimationSlideState.Closed:
                    animation = new Animation(d => { element.WidthRequest = d; }, width, 0, easing);
                    break;
            }

            // The handle joins the name and state, for example "menu.Open". Frames come every 16
            // ms over 800 ms, about 50 updates.
            animation.Commit(element, $"{animationName}.{state}", 16, 800, easing, finished);
        }

        /// <summary>
        /// Rotations the animation.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="animationName">Name of the animation.</param>
        /// <param name="start">The start.</param>
        /// <param name="finish">The finish.</param>
        /// <param name="easing">The easing.</param>
        public static void RotateAnimation(this VisualElement element, string animationName, double start, double finish, Easing easing = null)
        {
            // Falls back to linear easing for the tween when none is given.
            var animation = new Animation(d =>
            {
                element.Rotation = d;
            }, start, finish, easing ?? Easing.Linear);

            // The ".rotation" suffix keeps this handle apart from the slide handles on the same
            // element.
            animation.Commit(element, $"{animationName}.rotation", 16, 800, easing);
        }

        /// <summary>
        /// Rotations the animation.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="rotation">The rotation.</param>
        public static async Task RotateAnimationAsync(this VisualElement element, double rotation, uint speed = 800, Easing easing = null)
        {
            // Completes when the rotation finishes or is cancelled. speed is the length in
            // milliseconds.
            await element.RotateTo(rotation, speed, easing);
        }
    }
}
