/*
 * Supplies two fixed strings describing a skin style.
 */
namespace DevExpress.UserSkins {
    public class SkinProject2 {
        public SkinProject2() { }
        public string[] SkinInfo1 {
            get {
                // A new array per read, so caller edits never persist.
                return new string[] { "My DevExpress Style", "my devexpress style." };
            }
        }
    }
}
