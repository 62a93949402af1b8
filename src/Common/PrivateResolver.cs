using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SelleRio.Common
{
    /// <summary>
    /// Lets JSON set properties whose setters are not public.
    /// </summary>
    public class PrivateResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);
            if (!property.Writable && member is PropertyInfo propertyInfo)
            {
                property.Writable = propertyInfo.GetSetMethod(true) != null;
            }
            return property;
        }
    }
}
