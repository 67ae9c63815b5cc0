using System;

namespace SuperAgilisGUI
{
    /// <summary>
    /// What the program needs to know of a stage model: whether it has an encoder and its travel
    /// in mm.
    /// </summary>
    class ModelFeatures
    {
        public readonly String Name;
        public readonly bool Encoder;
        public readonly int Travel;

        static readonly ModelFeatures[] KnownModels =
        {
            new ModelFeatures("CONEX-SAG-LS16", false, 16),
            new ModelFeatures("CONEX-SAG-LS32", false, 32),
            new ModelFeatures("CONEX-SAG-LS48", false, 48),
            new ModelFeatures("CONEX-SAG-LS16P", true, 16),
            new ModelFeatures("CONEX-SAG-LS32P", true, 32),
            new ModelFeatures("CONEX-SAG-LS48P", true, 48),
        };

        public ModelFeatures(String _Name, bool _Encoder, int _Travel)
        {
            Name = _Name;
            Encoder = _Encoder;
            Travel = _Travel;
        }

        /// <summary>
        /// Features of the stage whose ID the controller gives; an unknown ID gives a model without
        /// encoder.
        /// </summary>
        public static ModelFeatures GetModelFeatures(String StageId)
        {
            String Id = StageId.Trim();
            foreach (ModelFeatures Model in KnownModels)
            {
                if (String.Equals(Model.Name, Id, StringComparison.OrdinalIgnoreCase))
                    return Model;
            }
            return new ModelFeatures(Id, false, 0);
        }
    }
}
