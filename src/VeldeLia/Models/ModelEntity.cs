using System;

namespace VeldeLia.Models {
    /// <summary>
    /// Class ModelEntity.
    /// </summary>
    /// <typeparam name="TModel">The type of the T model.</typeparam>
    [Serializable]
    public class ModelEntity<TModel> : ModelBase<TModel> {

        #region 属性变更通知处理

        /// <summary>
        /// 在属性变更之前引发
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected virtual void OnPropertyChanging(string propertyName) {
        }

        /// <summary>
        /// 在属性变更之后引发
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected virtual void OnPropertyChanged(string propertyName) {
            // The notification is sent only from here. An override that does not call the base
            // method raises no property-change notification.
            NotifyPropertyChanged(propertyName);
        }

        #endregion 属性变更通知处理
    }
}
