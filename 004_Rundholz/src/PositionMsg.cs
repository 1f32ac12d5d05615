/*
 * Four position message kinds, numbered 0 to 3 in declaration order.
 */
namespace Rundholz {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    public enum PositionMsg {
        
        POSITION,
        
        NOPOSITION,
        
        ALLPOSITION,
        
        ABFUHRKARTE,
    }
}
