namespace AlroNor
{
    /// <summary>
    /// One row of the robot's hand-off tables Take_t and Take_c. TakeFlg 0 waits for the robot,
    /// 1 takes the cup and 2 skips it.
    /// </summary>
    public class NotifyRecipe
    {
        public string RecipeCode { get; set; }
        public int RecipeVer { get; set; }
        public string RecipeName { get; set; }
        public string PotSize { get; set; }
        public int TakeFlg { get; set; }
    }
}
