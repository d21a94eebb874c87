public partial class LangManager : UnityEngine.MonoBehaviour {
    public string getTag(int count) {
        // Counts above 10 all share key t11, so 25 gives t11; zero and negatives pass unchanged.
        if (count > 10) {
            count = 11;
        }
        System.Text.StringBuilder key = new System.Text.StringBuilder();
        key.Append("t");
        key.Append(count);
        // Count 3 looks up key t3.
        return getLang(key.ToString());
    }
}
