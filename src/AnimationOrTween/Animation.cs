using UnityEngine;

namespace AnimationOrTween
{
    /// <summary>
    /// Play direction: forward, backwards, or toggle.
    /// </summary>

    public enum Direction
    {
        /// <summary>
        /// Values are signs, so multiplying by a direction flips the play direction, and 0 means
        /// toggle.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    /// <summary>
    /// Conditions that must be met in order for the widget to be enabled.
    /// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// What to do with the disabled target before playing.
        /// </summary>
        DoNothing,
        EnableThenPlay,
        IgnoreDisabledState,
    }

    /// <summary>
    /// Conditions that must be met in order for the widget to be disabled after the tween finishes.
    /// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// The sign matches Direction, so a tween disables only when it ends in the direction
        /// listed.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    /// <summary>
    /// Event that starts the tween; the True and False forms fire on only one side of the state
    /// change.
    /// </summary>
    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }
}
