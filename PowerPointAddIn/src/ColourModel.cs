/*
 * Names the two colour models, RGB and HSB; RGB is the default value.
 */
namespace PowerPointAddIn {
    enum ColourModel {
        RGB, HSB
    }
}
