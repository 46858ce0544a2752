/*
 * Contract for an action that runs when a player earns an ad reward.
 */
namespace WelbeVel.Ads.Api
{
    public interface IRewardReaction
    {
        void Apply();
    }
}
