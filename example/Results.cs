using static Build;

/// <summary>
/// The results screen, "ResultScene", built as ResultScript expects it.
/// </summary>
static class Results
{
	public static void Build()
	{
		ResultScript result = Add<ResultScript>("ResultScript");
		result.star1 = Obj("star1", false);
		result.star2 = Obj("star2", false);
		result.star3 = Obj("star3", false);
		Parts(result);
	}
}
