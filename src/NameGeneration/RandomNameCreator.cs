using System;
using PaintFramework.Views;

namespace NameGeneration
{
    /// <summary>
    /// Gives each new whiteboard view an ID no other user's view can have: the creating user's ID
    /// followed by a random part.
    /// </summary>
    internal class RandomNameCreator : IViewIDCreator
    {
        private readonly string userID;

        public RandomNameCreator(string userID)
        {
            this.userID = userID;
        }

        public string CreateID()
        {
            return this.userID + "_" + Guid.NewGuid().ToString("N");
        }
    }
}
