using System;

namespace VeldeLia.Models {
    /// <summary>
    /// Adds no members of its own. All behaviour comes from ModelBaseCore.
    /// </summary>
    [Serializable]
    public abstract class ModelBase<TModel> : ModelBaseCore<TModel> {
        
    }
}
