/*
 * Turn requests are built by listing supported parameter and feature types, creating matching
 * objects, and passing them to TurnTo; TurnToState and its event report the progress of the turn.
 */
namespace Brimeto.Brasatec.Interfaces.Servo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Turns the instrument to given angles.
    /// </summary>
    public interface IBrasatecServo : IBrasatecInterface
    {
        TurnToState TurnToState { get; }

        event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes();

        /// <summary>
        /// Feature types are listed per parameter type, so the features on offer can differ between
        /// parameter kinds.
        /// </summary>
        IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType);

        ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType);

        ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType);

        void TurnTo(ITurnToParameter parameter);

        void TurnTo(TurnToSettings turnToSettings);

        void CancelTurnTo();
    }
}
