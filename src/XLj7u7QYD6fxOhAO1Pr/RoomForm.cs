// Stands in for the lost room window that RoomCommandHandler.RegisterForm tracks as its active form.
// Nothing in the sources creates one or tells its content, so it is a bare skinned window.
namespace XLj7u7QYD6fxOhAO1Pr
{
    internal class RoomForm : Forms2.SkinFormBase
    {
        public RoomForm()
        {
            this.Name = "RoomForm";
            this.ClientSize = new System.Drawing.Size(800, 600);
        }
    }
}
