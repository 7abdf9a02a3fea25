/*
 * Holds the RequireJS-style configuration AMDScriptBundle uses to turn module names in page
 * scripts into virtual file paths and to decide which dependencies to skip.
 */
using OZWebClient.RequireJSConfig.Javascript;

namespace OZWebClient.RequireJSConfig
{
    static class Global
    {
        /// <summary>
        /// BootstrappedModuleNames lists modules loaded by ordinary script bundles before
        /// require.js, so the AMD bundles do not follow them. Shim entries are skipped too. Paths
        /// beginning with '~' are used as application-relative paths instead of being joined to
        /// baseUrl. The "kendo" path is a folder, so "kendo/kendo.grid" resolves under it through
        /// the prefix lookup. The '*' map applies to every module unless that module's own map
        /// entry has the name.
        /// </summary>
        public static readonly Settings LayoutViewSettings = new Settings
        {
            BootstrappedModuleNames =
            {
                "jquery",
                "lodash"
            },

            JSConfig = new Config
            {
                baseUrl = "~/JsApp",

                shim =
                {
                    { "backbone", new Shim { deps = { "lodash", "jquery" }, exports = "Backbone" } },
                    { "backbone.nested", new Shim { deps = { "backbone" }, exports = "Backbone.NestedModel" } },
                    { "backbone.validation", new Shim { deps = { "backbone" }, exports = "Backbone.Validation" } },
                    { "bootstrap.datepicker", new Shim { deps = { "jquery" } } },
                    { "jquery.globalize", new Shim { exports = "Globalize" } }
                },

                paths =
                {
                    { "backbone", "~/Lib/backbone/source/backbone" },
                    { "Backbone.ModelBinder", "~/Lib/backbone.modelbinder/source/Backbone.ModelBinder" },
                    { "Backbone.CollectionBinder", "~/Lib/backbone.modelbinder/source/Backbone.CollectionBinder" },
                    { "backbone.nested", "~/Lib/backbone-nested/source/backbone-nested" },
                    { "backbone.validation", "~/Lib/backbone.validation/source/src/backbone-validation" },
                    { "bootstrap.datepicker", "~/Lib/bootstrap.datepicker/source/js/bootstrap-datepicker" },
                    { "jquery.globalize", "~/Lib/jquery.globalize/source/lib/globalize" },
                    { "mediator-js", "~/Lib/mediator/source/mediator" },
                    { "kendo", "~/Lib/kendo/js/" },
                    { "tmpl", "~/JsApp/RequirePlugins/tmpl" }
                },

                map =
                {
                    { "*", new StringHash { { "underscore", "lodash" }, { "backbone.validation", "Util/backbone.validation-extensions"} } },

                    { "bootstrap.datepicker", new StringHash { { "jquery", "jquery" } } },

                    { "Util/backbone.validation-extensions", new StringHash { { "backbone.validation", "backbone.validation"} } }
                }
            }
        };
    }
}
