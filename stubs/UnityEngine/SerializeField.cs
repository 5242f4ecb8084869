// Stand-in for Unity's SerializeField attribute, so that the code builds outside Unity.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}
