// BrandingReferences is setup's copy (namespace setup), compiled in by the project.
global using setup;
