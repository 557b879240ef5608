-- Oracle stand-in of the ERP tables that the maker's Spyro.b2b.models repositories read (stubs/Spyro/Repositorios.cs).
-- Articles, their descriptions by language, and the stock of each article in each warehouse.
DROP TABLE IF EXISTS public.gaart_idioma;
DROP TABLE IF EXISTS public.gaalm;
DROP TABLE IF EXISTS public.gaart;

CREATE TABLE public.gaart (cod text PRIMARY KEY, descrip text);

CREATE TABLE public.gaart_idioma (
    gaart_cod   text NOT NULL REFERENCES public.gaart (cod) ON DELETE CASCADE,
    idiomas_cod text NOT NULL,
    descrip     text,
    PRIMARY KEY (gaart_cod, idiomas_cod));

CREATE TABLE public.gaalm (
    gaalmnom_cod        text NOT NULL,
    gaart_cod           text NOT NULL REFERENCES public.gaart (cod) ON DELETE CASCADE,
    stock               numeric NOT NULL DEFAULT 0,
    stock_minimo        numeric,
    stock_reaprovisiona numeric,
    PRIMARY KEY (gaalmnom_cod, gaart_cod));
