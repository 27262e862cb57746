using Taldetec.Presentation.Pattern.Model;

namespace Taldetec.Presentation.Common.Pattern.Model
{
    /// <summary>
    /// Base of the device models: nothing of its own to create or destroy; the device model adds
    /// its session on top.
    /// </summary>
    internal abstract class CommonModel : BaseModel
    {
        protected override void CreateInstance()
        {
        }

        protected override void DestroyInstance()
        {
        }
    }
}
