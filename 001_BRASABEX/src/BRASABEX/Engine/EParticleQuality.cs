/*
 * Particle quality levels, from the fullest effects down to the lightest.
 */
namespace BRASABEX.Engine
{
    public enum EParticleQuality { Good, Normal, Bad }
}
